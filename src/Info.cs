using System.CodeDom.Compiler;

namespace MemeSounds.Plugin
{
    [GeneratedCode("Fendavex.VerGen", "1.0.0")]
    public static class Info
    {
        public const string NAME = "MemeSounds";
        public const string GUID = "dev.fendavex.gtfo.MemeSounds";
        public const string AUTHOR = "Sample Author";
        public const string VERSION = "1.0.0";

        public const uint BUILD_NUMBER = 22;
        public const string BUILD_DATE = "16/09/2021T22:47:13.528";
    }
}

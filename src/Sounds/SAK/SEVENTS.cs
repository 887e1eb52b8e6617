/*
 * Numeric event IDs that the overrides write in place of matched game IDs, and that Hooks posts
 * directly on expedition success.
 */
namespace MemeSounds.Plugin.Sounds.SAK
{
    public static class SEVENTS
    {
        public static uint SQUEAK = 1633191099;
        public static uint YEET = 2542518372;
        public static uint BASSBOOST = 3300240057;
        public static uint ANIMEWOW = 1150488328;
        public static uint SULLYGROAN = 3288272937;
        public static uint DABABYLETSGO = 1410729044;
        public static uint VINEBOOM = 1433650048;
    }
}

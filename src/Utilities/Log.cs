/*
 * Static wrappers that forward each message to the plugin's BepInEx log source at the matching
 * level.
 */
using BepInEx.Logging;

namespace MemeSounds.Plugin.Utilities
{
    internal static class Log
    {
        private static readonly ManualLogSource s_source;
        /// <summary>
        /// Copies MemeSoundsPlugin.s_logger once, when Log is first used; if that happens before
        /// the plugin's Load sets the field, s_source stays null for the rest of the run.
        /// </summary>
        static Log()
        {
            s_source = MemeSoundsPlugin.s_logger;
        }

        public static void Debug(object message)
        {
            s_source.LogDebug(message);
        }

        public static void Warn(object message)
        {
            s_source.LogWarning(message);
        }

        public static void Error(object message)
        {
            s_source.LogError(message);
        }

        public static void Info(object message)
        {
            s_source.LogInfo(message);
        }

        public static void Message(object message)
        {
            s_source.LogMessage(message);
        }

        public static void Fatal(object message)
        {
            s_source.LogFatal(message);
        }
    }
}

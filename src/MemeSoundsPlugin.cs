/*
 * Plugin entry point. On load it stores the logger, applies the Hooks patches and queues the
 * embedded bank for loading. It then finds each SoundOverride subclass in this assembly by
 * reflection and registers an instance of it. On unload it removes the patches.
 */
using System;
using System.Reflection;

using BepInEx;
using BepInEx.IL2CPP;
using BepInEx.Logging;

using HarmonyLib;

using MemeSounds.Plugin.Sounds;
using MemeSounds.Plugin.Utilities;

using static MemeSounds.Plugin.Info;

namespace MemeSounds.Plugin
{
    [BepInPlugin(GUID, NAME, VERSION)]
    internal class MemeSoundsPlugin : BasePlugin
    {
        #region Fields
        private Harmony m_harmony;

        internal static ManualLogSource s_logger;
        #endregion Fields

        #region Methods
        public override void Load()
        {
            // Must come first, because Utilities.Log copies this source once in its static
            // constructor. Here Log is the plugin's own property, which is why the later calls
            // name Utilities.Log.
            s_logger = Log;

            m_harmony = new Harmony(GUID);
            m_harmony.PatchAll(typeof(Hooks));

            BankLoader.Init();

            var overrideType = typeof(SoundOverride);

            foreach (var type in Assembly.GetExecutingAssembly().GetTypes())
            {
                Utilities.Log.Message($"> Checking for sound in {type.Name} ");

                if (!overrideType.IsAssignableFrom(type) || overrideType == type)
                    continue;

                var soundOverride = (SoundOverride)Activator.CreateInstance(type);
                Utilities.Log.Info($"Adding {soundOverride.GetType().Name}");

                CustomSoundHandler.Add(soundOverride);
            }
        }

        public override bool Unload()
        {
            var output = base.Unload();
            m_harmony.UnpatchAll();
            m_harmony = null;

            return output;
        }
        #endregion Methods
    }
}

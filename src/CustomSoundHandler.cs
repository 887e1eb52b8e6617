/*
 * Keeps the registered sound overrides and answers lookups from the event hooks. Each override is
 * set up as it is added. A lookup asks the overrides in registration order and stops at the first
 * one that rewrites the ID or name.
 */
using System.Collections.Generic;

using MemeSounds.Plugin.Sounds;

namespace MemeSounds.Plugin
{
    public static class CustomSoundHandler
    {
        #region Lists
        private static readonly List<SoundOverride> s_overrides = new();
        #endregion Lists

        #region Methods
        public static void Add(SoundOverride @override)
        {
            s_overrides.Add(@override);
            @override.SetupSounds();
        }

        /// <summary>
        /// Returns true, with soundID changed, only if an override matched; with no overrides or no
        /// match the ID is left as it was.
        /// </summary>
        public static bool TryOverrideSound(ref uint soundID)
        {
            foreach (var @override in s_overrides)
            {
                if (@override.TryGetReplacement(ref soundID))
                    return true;
            }

            return false;
        }

        public static bool TryOverrideSound(ref string soundName)
        {
            foreach (var @override in s_overrides)
            {
                if (@override.TryGetReplacement(ref soundName))
                    return true;
            }

            return false;
        }
        #endregion Methods
    }
}

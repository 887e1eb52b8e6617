/*
 * Base class for one replacement. A subclass names a target event and fills a list of game sounds
 * in SetupSounds, and TryGetReplacement rewrites any matching ID or name to that target.
 * SetupSounds is called by CustomSoundHandler.Add; until then the list is empty and nothing
 * matches.
 */
using System.Collections.Generic;

namespace MemeSounds.Plugin.Sounds
{
    public abstract class SoundOverride
    {
        private readonly List<GameSound> m_allSounds;
        public abstract string SoundName { get; }
        public abstract uint SoundID { get; }

        /// <summary>
        /// These flags gate each TryGetReplacement path; when a flag is false, that kind of post is
        /// never rewritten, even if the list holds a match.
        /// </summary>
        public abstract bool HasSoundName { get; }
        public abstract bool HasSoundID { get; }

        public abstract void SetupSounds();

        protected SoundOverride()
        {
            m_allSounds = new();
        }

        public virtual string OverrideName => GetType().Name;

        protected void AddSound(GameSound sound)
        {
            m_allSounds.Add(sound);
        }

        protected void AddSound(uint soundID)
        {
            m_allSounds.Add(new GameSound(soundID));
        }

        protected void AddSound(string soundName)
        {
            m_allSounds.Add(new GameSound(soundName));
        }

        protected void AddSound(uint soundID, string soundName)
        {
            m_allSounds.Add(new GameSound(soundID, soundName));
        }

        protected void AddSound(string soundName, uint soundID)
        {
            m_allSounds.Add(new GameSound(soundName, soundID));
        }

        /// <summary>
        /// Linear scan using GameSound's string == operator, which ignores case. The first match
        /// rewrites the name to SoundName and returns true; otherwise the argument stays as it was.
        /// </summary>
        public bool TryGetReplacement(ref string soundName)
        {
            if (!HasSoundName)
                return false;

            for (int i = 0; i < m_allSounds.Count; i++)
            {
                if (m_allSounds[i] == soundName)
                {
                    soundName = SoundName;
                    return true;
                }
            }

            return false;
        }

        public bool TryGetReplacement(ref uint soundID)
        {
            if (!HasSoundID)
                return false;

            for (int i = 0; i < m_allSounds.Count; i++)
            {
                if (m_allSounds[i] == soundID)
                {
                    soundID = SoundID;
                    return true;
                }
            }

            return false;
        }
    }
}

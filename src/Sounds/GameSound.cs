/*
 * Identifies a game sound event by numeric ID, by name, or by both, and compares it against raw
 * IDs, names or other GameSound values; the sound overrides keep lists of these and test incoming
 * events with the == operators.
 */
using System;

namespace MemeSounds.Plugin.Sounds
{
    public enum eGameSoundType : byte
    {
        None,
        SoundID,
        SoundName,
        SoundIDAndName,
    }

    public struct GameSound : IEquatable<string>, IEquatable<uint>, IEquatable<GameSound>
    {
        #region Fields
        /// <summary>
        /// Decides which fields take part in equality and hashing; the default value None matches
        /// nothing and hashes to 0.
        /// </summary>
        public eGameSoundType m_type;
        public string m_name;
        public uint m_id;
        #endregion Fields
        #region Constructors
        public GameSound(uint id)
        {
            m_type = eGameSoundType.SoundID;
            m_id = id;
            m_name = null;
        }

        public GameSound(string name)
        {
            m_type = eGameSoundType.SoundName;
            m_id = 0;
            m_name = name;
        }

        public GameSound(uint id, string name)
        {
            m_type = eGameSoundType.SoundIDAndName;
            m_id = id;
            m_name = name;
        }

        public GameSound(string name, uint id)
        {
            m_type = eGameSoundType.SoundIDAndName;
            m_id = id;
            m_name = name;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Hashes the same fields that Equals compares for this type, lowercasing names so that
        /// differently cased names hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return m_type switch
            {
                eGameSoundType.SoundID => HashCode.Combine(m_type, m_id),
                eGameSoundType.SoundIDAndName => HashCode.Combine(m_type, m_id, m_name?.ToLower()),
                eGameSoundType.SoundName => HashCode.Combine(m_type, m_name?.ToLower()),
                _ => 0,
            };
        }

        public override bool Equals(object other)
        {
            return other switch
            {
                string name => Equals(name),
                uint soundID => Equals(soundID),
                GameSound sound => Equals(sound),
                _ => false
            };
        }

        /// <summary>
        /// Compares names case-insensitively by lowercasing both sides; m_type is not checked, so
        /// two null names count as equal.
        /// </summary>
        public bool Equals(string otherName)
        {
            return m_name?.ToLower() == otherName?.ToLower();
        }

        /// <summary>
        /// A name-only sound keeps m_id at 0, so here it matches only ID 0.
        /// </summary>
        public bool Equals(uint otherSoundID)
        {
            return m_id == otherSoundID;
        }

        /// <summary>
        /// The type of this instance picks the fields. GameSound(5) equals GameSound(5, "A")
        /// because only IDs are compared, while GameSound(5, "A") against GameSound(5) also
        /// compares "a" with null and is false.
        /// </summary>
        public bool Equals(GameSound otherSound)
        {
            return m_type switch
            {
                eGameSoundType.SoundID => Equals(otherSound.m_id),
                eGameSoundType.SoundIDAndName => Equals(otherSound.m_id) && Equals(otherSound.m_name),
                eGameSoundType.SoundName => Equals(otherSound.m_name),
                _ => false,
            };
        }
        #endregion Methods
        #region Operators
        public static bool operator ==(GameSound sound, string soundName) => sound.Equals(soundName);
        public static bool operator ==(GameSound sound, uint soundID) => sound.Equals(soundID);
        public static bool operator ==(GameSound sound, GameSound otherSound) => sound.Equals(otherSound);

        public static bool operator !=(GameSound sound, string soundName) => !(sound == soundName);
        public static bool operator !=(GameSound sound, uint soundID) => !(sound == soundID);
        public static bool operator !=(GameSound sound, GameSound otherSound) => !(sound == otherSound);
        #endregion Operators
    }
}

/*
 * Tests how GameSound compares and hashes, and how SoundOverride and CustomSoundHandler match a
 * sound and replace it. A GameSound may carry an ID, a name, or both. The asserts show that the
 * left operand's kind decides which fields == compares, and that names compare ignoring case. The
 * override tests share the plug-in's collection because CustomSoundHandler is static, and nothing
 * here removes the overrides added to it.
 */
using MemeSounds.Plugin;
using MemeSounds.Plugin.Sounds;

using Xunit;

namespace MemeSounds.Tests
{
    public class GameSoundTests
    {
        [Fact]
        public void Equality_UsesTheFieldsOfItsOwnType()
        {
            // The left sound has only an ID, so the right one's name is ignored.
            Assert.True(new GameSound(7) == new GameSound(7, "TEST_SOUND"));
            Assert.False(new GameSound(7) == new GameSound(8));

            Assert.True(new GameSound("Test_Sound") == new GameSound("tEST_sOUND"));
            Assert.False(new GameSound("TEST_SOUND") == new GameSound(7, "OTHER_SOUND"));

            // Both constructor orders, ID then name and name then ID, build the same kind of
            // sound.
            Assert.True(new GameSound(7, "Test_Sound") == new GameSound("test_sound", 7));
            Assert.False(new GameSound(7, "TEST_SOUND") == new GameSound(8, "TEST_SOUND"));
            // The left sound has both fields, so the right one must have both as well; this is the
            // same pair as the first assert, reversed, with the opposite result.
            Assert.False(new GameSound(7, "TEST_SOUND") == new GameSound(7));
        }

        [Fact]
        public void GetHashCode_AgreesForNamesThatDifferOnlyInCase()
        {
            // Hashes must agree wherever == holds by name, or hashed lookups would miss a name
            // that differs only in case.
            Assert.Equal(new GameSound("Test_Sound").GetHashCode(), new GameSound("tEST_sOUND").GetHashCode());
            Assert.Equal(new GameSound(7, "Test_Sound").GetHashCode(), new GameSound(7, "tEST_sOUND").GetHashCode());
        }
    }

    [Collection(PluginCollection.Name)]
    public class SoundOverrideTests
    {
        private const uint c_testSoundID = 7;
        private const string c_testSoundName = "TEST_SOUND";

        /// <summary>
        /// Matches one game sound, TEST_SOUND with ID 7. Its replacement name and ID are set in the
        /// constructor, and either kind can be switched off.
        /// </summary>
        private class TestOverride : SoundOverride
        {
            private readonly bool m_hasSoundName;
            private readonly bool m_hasSoundID;

            public TestOverride(string soundName, uint soundID, bool hasSoundName = true, bool hasSoundID = true)
            {
                SoundName = soundName;
                SoundID = soundID;
                m_hasSoundName = hasSoundName;
                m_hasSoundID = hasSoundID;
            }

            public override string SoundName { get; }
            public override uint SoundID { get; }
            public override bool HasSoundName => m_hasSoundName;
            public override bool HasSoundID => m_hasSoundID;

            public override void SetupSounds() => AddSound(c_testSoundName, c_testSoundID);
        }

        [Fact]
        public void CustomSoundHandler_TheOverrideAddedFirstWins()
        {
            // Both overrides match the same sound, so the asserts below expect the first one's
            // values, 1001 and "First".
            CustomSoundHandler.Add(new TestOverride("First", 1001));
            CustomSoundHandler.Add(new TestOverride("Second", 1002));

            var soundID = c_testSoundID;
            var soundName = c_testSoundName;
            Assert.True(CustomSoundHandler.TryOverrideSound(ref soundID));
            Assert.True(CustomSoundHandler.TryOverrideSound(ref soundName));
            Assert.Equal(1001u, soundID);
            Assert.Equal("First", soundName);
        }

        [Fact]
        public void TryGetReplacement_RewritesNothingOfAKindTheOverrideDoesNotHave()
        {
            // These are not added to the handler, so SetupSounds is called directly to register
            // the matched sound.
            var withoutName = new TestOverride("Replaced", 1001, hasSoundName: false);
            var withoutID = new TestOverride("Replaced", 1001, hasSoundID: false);
            withoutName.SetupSounds();
            withoutID.SetupSounds();

            var soundID = c_testSoundID;
            var soundName = c_testSoundName;
            // Each override lacks the kind asked for, so it returns false and leaves the value as
            // it was.
            Assert.False(withoutName.TryGetReplacement(ref soundName));
            Assert.False(withoutID.TryGetReplacement(ref soundID));
            Assert.Equal(c_testSoundName, soundName);
            Assert.Equal(c_testSoundID, soundID);

            // The kind each one does have still matches and is replaced.
            Assert.True(withoutName.TryGetReplacement(ref soundID));
            Assert.True(withoutID.TryGetReplacement(ref soundName));
        }
    }
}

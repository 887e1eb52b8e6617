/*
 * Checks what the loaded plug-in does to the sounds that reach the engine, using the engine's
 * record of posted events and loaded banks. Most tests post one event through Received and compare
 * the last recorded ID with the expected one. Every test shares the fixture's single loaded
 * plug-in, so the unload test reloads it before it returns.
 */
using System;

using AK;

using MemeSounds.Plugin.Sounds.SAK;

using Xunit;

namespace MemeSounds.Tests
{
    [Collection(PluginCollection.Name)]
    public class PluginTests
    {
        private readonly PluginFixture m_fixture;

        public PluginTests(PluginFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// Runs the post and returns the last ID the engine recorded. If the action posts nothing,
        /// this returns an event left by an earlier test, or throws on an empty list.
        /// </summary>
        private static uint Received(Action post)
        {
            post();
            return AkSoundEngine.PostedEvents[^1];
        }

        [Fact]
        public void Load_RegistersEveryOverride_ForSoundsPostedByID()
        {
            // Each of the six by-ID entry points is a separate non-inlined method, so each one is
            // called here; a hook that misses any overload fails its own line.
            Assert.Equal(SEVENTS.DABABYLETSGO, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_0(EVENTS.BIRTHER_GOING_INTO_LABOR)));
            Assert.Equal(SEVENTS.BASSBOOST, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_1(EVENTS.DOOR_HIT_STRONG_WEAK_NEW)));
            Assert.Equal(SEVENTS.SULLYGROAN, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_2(EVENTS.PLAYER_DOWNED_1ST_PERSON)));
            Assert.Equal(SEVENTS.VINEBOOM, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_3(EVENTS.PLAYER_HIT_BY_STRIKER_BIG_PUNCH)));
            Assert.Equal(SEVENTS.SQUEAK, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_4(EVENTS.MELEE_HIT_FOAM_HARD)));
            Assert.Equal(SEVENTS.YEET, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_5(EVENTS.GLOWSTICKTHROW)));
        }

        [Fact]
        public void SoundsPostedByName_AreSwappedIgnoringCase_AndUnlistedOnesPassUnchanged()
        {
            // Names are given in mixed case, so the swap has to match regardless of case.
            Assert.Equal(SEVENTS.YEET, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_6("glowstickthrow")));
            Assert.Equal(SEVENTS.BASSBOOST, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_7("Door_Hit_Weak_New")));
            Assert.Equal(SEVENTS.SQUEAK, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_8("melee_hit_stone_regular")));
            Assert.Equal(SEVENTS.DABABYLETSGO, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_9("birther_going_into_labor")));
            Assert.Equal(SEVENTS.SULLYGROAN, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_10("player_downed_1st_person")));
            Assert.Equal(SEVENTS.VINEBOOM, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_11("player_hit_by_striker_big_punch_1st_person")));

            // An unlisted name reaches the engine as its own hash, and an unlisted ID arrives
            // unchanged.
            Assert.Equal(AkSoundEngine.GetIDFromString("Footstep"), Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_6("Footstep")));
            Assert.Equal(12345u, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_0(12345)));
        }

        [Fact]
        public void Bank_IsHandedToTheEngine_OnceStartupAssetsAreLoaded()
        {
            // LoadBank records the ID it reads from bytes 12 to 15 of the header; the fixture's
            // startup-assets call is what triggers loading.
            Assert.Contains(2139254313u, AkSoundEngine.LoadedBanks);
        }

        [Fact]
        public void EnteringExpeditionSuccess_PostsAnimeWow()
        {
            // Enter has an empty body, so any event recorded here can only come from the plug-in's
            // hook.
            Assert.Equal(SEVENTS.ANIMEWOW, Received(() => new GS_ExpeditionSuccess().Enter()));
        }

        [Fact]
        public void Unload_RemovesTheHooks()
        {
            m_fixture.Plugin.Unload();
            try
            {
                // With the hooks removed, a swapped event reaches the engine under its own ID.
                Assert.Equal(EVENTS.GLOWSTICKTHROW, Received(() => AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_0(EVENTS.GLOWSTICKTHROW)));
            }
            finally
            {
                // Loaded again, as the other tests expect it.
                m_fixture.Plugin.Load();
            }
        }
    }
}

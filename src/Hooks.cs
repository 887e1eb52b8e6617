/*
 * Harmony prefixes on the engine's PostEvent bindings rewrite the requested event before the
 * native call runs. The ID variants pass their uint to CustomSoundHandler and the name variants
 * pass their string, and whatever the handler writes back through the ref parameter is what gets
 * posted. A further prefix posts a replacement event when an expedition succeeds.
 */
using HarmonyLib;

using MemeSounds.Plugin.Sounds;
using MemeSounds.Plugin.Utilities;

namespace MemeSounds.Plugin
{
    [HarmonyPatch]
    internal static class Hooks
    {
        #region Post Event
        // Patch all CSharp.PostEvent calls
        // ID
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_0")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_1")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_2")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_3")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_4")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_5")]
        [HarmonyPrefix]
        public static void PlaySoundID(ref uint jarg1)
        {
            Log.Debug($"Attempting to post sound event '{jarg1}'");
            // Because the parameter is ref, a matching override replaces the argument itself. The
            // prefix returns void, so the original binding always runs, just with the possibly
            // changed ID.
            if (CustomSoundHandler.TryOverrideSound(ref jarg1))
            {
                Log.Debug($"Mapped id to event id '{jarg1}'");
            }
        }

        // Name
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_6")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_7")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_8")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_9")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_10")]
        [HarmonyPatch(typeof(AkSoundEnginePINVOKE), "CSharp_PostEvent__SWIG_11")]
        [HarmonyPrefix]
        public static void PlaySoundName(ref string jarg1)
        {
            Log.Debug($"Attempting to post sound event '{jarg1}'");
            // Same flow for name-based posts; names are matched without regard to case, so a game
            // name posted in any casing still maps.
            if (CustomSoundHandler.TryOverrideSound(ref jarg1))
            {
                Log.Debug($"Mapped name to event name '{jarg1}'");
            }
        }
        #endregion Post Event

        #region Test
        [HarmonyPatch(typeof(GS_ExpeditionSuccess), nameof(GS_ExpeditionSuccess.Enter))]
        [HarmonyPrefix]
        public static void OnSuccessOfExpedition()
        {
            CellSound.Post(Sounds.SAK.SEVENTS.ANIMEWOW);
        }
        #endregion Test
    }
}

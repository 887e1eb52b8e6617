/*
 * Replaces the glowstick throw event with Yeet; the mixed-case name still matches uppercase or
 * lowercase posts, since names are compared after lowercasing.
 */
namespace MemeSounds.Plugin.Sounds.List
{
    public class ThrowSound : SoundOverride
    {
        public override string SoundName => "Yeet";
        public override uint SoundID => SAK.SEVENTS.YEET;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            AddSound("GlowStickThrow", AK.EVENTS.GLOWSTICKTHROW);
        }
    }
}

/*
 * Replaces both the weak and the strong door-hit events with BassBoost; each AddSound pairs a game
 * name with its ID, so posts in either form are caught.
 */
using MemeSounds.Plugin.Sounds.SAK;

namespace MemeSounds.Plugin.Sounds.List
{
    public class DoorHitSound : SoundOverride
    {
        public override string SoundName => "BassBoost";
        public override uint SoundID => SEVENTS.BASSBOOST;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            AddSound("DOOR_HIT_WEAK_NEW", AK.EVENTS.DOOR_HIT_WEAK_NEW);
            AddSound("DOOR_HIT_STRONG_WEAK_NEW", AK.EVENTS.DOOR_HIT_STRONG_WEAK_NEW);
        }
    }
}

/*
 * Maps both striker big-punch hit events, the first-person one and the other, to VineBoom; both
 * Has flags are true, so name posts and ID posts are both rewritten.
 */
namespace MemeSounds.Plugin.Sounds.List
{
    public class HitByEnemySound : SoundOverride
    {
        public override string SoundName => "VineBoom";
        public override uint SoundID => SAK.SEVENTS.VINEBOOM;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            AddSound("PLAYER_HIT_BY_STRIKER_BIG_PUNCH_1ST_PERSON", AK.EVENTS.PLAYER_HIT_BY_STRIKER_BIG_PUNCH_1ST_PERSON);
			AddSound("PLAYER_HIT_BY_STRIKER_BIG_PUNCH", AK.EVENTS.PLAYER_HIT_BY_STRIKER_BIG_PUNCH);
        }
    }
}

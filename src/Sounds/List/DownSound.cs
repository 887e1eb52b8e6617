/*
 * Replaces the first-person player-downed event, posted by name or by ID, with the SullyGroan
 * event and its SEVENTS ID.
 */
namespace MemeSounds.Plugin.Sounds.List
{
    public class DownSound : SoundOverride
    {
        public override string SoundName => "SullyGroan";
        public override uint SoundID => SAK.SEVENTS.SULLYGROAN;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            AddSound("PLAYER_DOWNED_1ST_PERSON", AK.EVENTS.PLAYER_DOWNED_1ST_PERSON);
        }
    }
}

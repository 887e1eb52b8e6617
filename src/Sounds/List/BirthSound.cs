/*
 * Replaces the birther going-into-labor event, whether posted by name or by ID, with the
 * DababyLetsGo event and its SEVENTS ID.
 */
namespace MemeSounds.Plugin.Sounds.List
{
    public class BirthSound : SoundOverride
    {
        public override string SoundName => "DababyLetsGo";
        public override uint SoundID => SAK.SEVENTS.DABABYLETSGO;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            AddSound("BIRTHER_GOING_INTO_LABOR", AK.EVENTS.BIRTHER_GOING_INTO_LABOR);
        }
    }
}

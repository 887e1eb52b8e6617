/*
 * Routes melee hits on stone, metal, dirt, flesh and foam, at both regular and hard strength, to
 * the single Squeak event, so all ten game events play the same sound.
 */
using MemeSounds.Plugin.Sounds.SAK;

namespace MemeSounds.Plugin.Sounds.List
{
    public class SqueakSound : SoundOverride
    {
        public override string SoundName => "Squeak";
        public override uint SoundID => SEVENTS.SQUEAK;
        public override bool HasSoundName => true;
        public override bool HasSoundID => true;

        public override void SetupSounds()
        {
            // Each entry pairs the game's name with its ID, which builds a SoundIDAndName sound.
            // An ID post then compares only the ID, and a name post compares only the names.
            AddSound("MELEE_HIT_STONE_REGULAR", AK.EVENTS.MELEE_HIT_STONE_REGULAR);
            AddSound("MELEE_HIT_STONE_HARD", AK.EVENTS.MELEE_HIT_STONE_HARD);

            AddSound("MELEE_HIT_METAL_REGULAR", AK.EVENTS.MELEE_HIT_METAL_REGULAR);
            AddSound("MELEE_HIT_METAL_HARD", AK.EVENTS.MELEE_HIT_METAL_HARD);

            AddSound("MELEE_HIT_DIRT_REGULAR", AK.EVENTS.MELEE_HIT_DIRT_REGULAR);
            AddSound("MELEE_HIT_DIRT_HARD", AK.EVENTS.MELEE_HIT_DIRT_HARD);

            AddSound("MELEE_HIT_FLESH_REGULAR", AK.EVENTS.MELEE_HIT_FLESH_REGULAR);
            AddSound("MELEE_HIT_FLESH_HARD", AK.EVENTS.MELEE_HIT_FLESH_HARD);

            AddSound("MELEE_HIT_FOAM_REGULAR", AK.EVENTS.MELEE_HIT_FOAM_REGULAR);
            AddSound("MELEE_HIT_FOAM_HARD", AK.EVENTS.MELEE_HIT_FOAM_HARD);
        }
    }
}

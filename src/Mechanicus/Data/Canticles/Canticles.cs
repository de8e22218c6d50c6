/*
 * Canticle identifiers with explicit values, NONE being 0, plus three levels numbered 1 to 3.
 */
namespace Mechanicus.Data.Canticles
{
    public enum CANTICLE
    {
        NONE = 0,
        LITANY_OF_LIFE = 1,
        CANT_OF_THE_CRAFT = 2,
        BENEDICTION_OF_THE_OMNISCIENCE = 3,
        INCANTATIONS_OF_THE_IRON_SOUL = 4,
        LITANY_OF_THE_ELECTROMANCER = 5,
        CHANT_OF_THE_REMORSLESS_FIST = 6,
        SHROUDPSALM = 7,
        PRAYER_OF_TITANIUM = 8,
        PRAYER_OF_PLASTEEL = 9,
        TUTORLIGE_OF_MOMENTUM = 10,
        OVERWHELMING_OMNISSIANS = 11,
        TAMING_THE_MACHINE_SPIRIT = 12, 
        BINARIC_HARVEST = 13
    }

    /// <summary>
    /// No member is 0, so default(CANTICLE_LEVEL) matches no named level.
    /// </summary>
    public enum CANTICLE_LEVEL
    {
        LVL_1 = 1,
        LVL_2 = 2,
        LVL_3 = 3,
    }
}

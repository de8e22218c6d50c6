/*
 * Customization enums: body slots a part can occupy, equipment levels, and all equipment ids. SLOT
 * and EQUIPMENT both start with NONE at 0, so an unassigned field of either reads as NONE.
 */
namespace Mechanicus.Data.Customizations
{
    public enum SLOT
    {
        NONE,
        HEAD,
        TORSO,
        ARMS,
        LEGS,
        HANDS,
        BACKPACK_1,
        BACKPACK_2,
        BACKPACK_3,
        WEAPON_LEFT,
        WEAPON_RIGHT,
        TENTACLE_LEFT,
        TENTACLE_RIGHT
    }

    public enum EQUIPMENT_LEVEL
    {
        /// <summary>
        /// TUTORIAL sits below every regular level; each LVL_n equals n - 1, so LVL_1 is 0, the
        /// default value.
        /// </summary>
        TUTORIAL = -10,
        LVL_1 = 0,
        LVL_2 = 1,
        LVL_3 = 2,
        LVL_4 = 3,
        LVL_5 = 4,
    }

    public enum EQUIPMENT
    {
        NONE = 0,

        /// <summary>
        /// Ids are banded by category: weapons from 1000, backpack items from 10000, body parts
        /// from 100000, tentacles from 1000000. Each band is preceded by an underscored separator
        /// one below its start, for example 9999 before SERVOSKULL at 10000.
        /// </summary>
        ______WEAPONS______ = 999,

        MACROSTUBBER = 1000,
        PHOSPHOR_SERPENTA = 1001,
        VOLKITE_BLASTER = 1002,
        ERADICATION_RAY = 1003,
        POWER_AXE = 1004,
        OMNISSIAN_AXE = 1005,
        ARC_SCOURGE = 1006,
        PHASE_TASER = 1007,
        PHOSPHOR_BLAST_PISTOL = 1008,
        PHOSPHOR_BLASTER = 1009,
        HEAVY_PHOSPHOR_BLASTER = 1010,
        ARC_PISTOL = 1011,
        ARC_RIFLE = 1012,
        HEAVY_ARC_RIFLE = 1013,
        PLASMA_CALIVER = 1014,
        PLASMA_CULVERIN = 1015,
        GAMMA_PISTOL = 1016,
        COGNIS_FLAMER = 1017,
        INCENDINE_COMBUSTOR = 1018,
        TORSION_CANNON = 1019,
        HEAVY_GRAV_CANNON = 1020,
        SOLAR_ATOMISER = 1021,



        ______BACKPACK______ = 9999,

        SERVOSKULL = 10000,
        HEALING_CLAW = 10001,
        OMNISPEX = 10002,
        SCANNER = 10003,
        SPOTLIGHT = 10004,
        BRAIN_CANISTER = 10005,
        REFRACTOR_FIELD_GENERATOR = 10006,
        NOISE_REDUCTOR = 10007,
        ELECTRIC_GENERATOR = 10008,
        ENERGY_CELL = 10009,
        SANCTUS_CANISTER = 10010,
        PLASMA_POWER_CELL = 10011,

        ______BODY______ = 99999,
        /// <summary>
        /// Names match SLOT members but values and order differ: here LEGS is 100002 and ARMS
        /// 100003, while SLOT has ARMS at 3 before LEGS at 4, so a numeric cast between the two
        /// enums does not carry over.
        /// </summary>
        HEAD = 100000,
        TORSO = 100001,
        LEGS = 100002,
        ARMS = 100003,

        ______TENTACLE______ = 999999,
        MECHADENDRITE_COGNITION = 1000000,
        MECHADENDRITE_FIGHT = 1000001,
        MECHADENDRITE_REPAIR = 1000002
    }
}

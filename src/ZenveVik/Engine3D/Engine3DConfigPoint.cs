/*
 * Names of attachment points on 3D models where weapon effects play or units spawn, grouped by
 * Necron, techpriest, skitarii, Kastelan and Kataphron. Each is a plain string, so it must equal
 * the point name it refers to exactly. The Kastelan value ends at LVL_1 with no side suffix, and
 * the Kataphron value is POINT_VFX_TORSION_CANNON with neither level nor side.
 */
using UnityEngine;

namespace ZenveVik.Engine3D
{
    /// <summary>
    /// const strings are copied into the code that uses them at compile time, so a changed value
    /// reaches callers only when they are rebuilt.
    /// </summary>
    public static class Engine3DConfigPoint
    {
        /// <summary>
        /// The value is NODE, not NONE, so comparisons must use this constant rather than a
        /// literal.
        /// </summary>
        public const string NONE = "NODE";

        /// <summary>
        /// Short underscore-bracketed fragments rather than full POINT_ names, so they can occur
        /// inside longer point names.
        /// </summary>
        public const string POINT_HIT_CONTAINS = "_HIT_";
        public const string POINT_SEARCH_CONTAINS = "_SEARCH_";

        //NECRON
        public const string NECRON_WARRIOR_VFX_GAUSSFLAYER = "POINT_VFX_GAUSSFLAYER";

        /// <summary>
        /// Necron values are full names starting POINT_VFX_, except the scarab point below, which
        /// starts POINT_SPAWN_.
        /// </summary>
        public const string NECRON_IMMORTAL_VFX_TESLACARBINE = "POINT_VFX_TESLACARBINE";

        /// <summary>
        /// Three praetorian points share the POINT_VFX_PRAETORIAN_ prefix.
        /// </summary>
        public const string NECRON_PRAETORIAN_VFX_ROC = "POINT_VFX_PRAETORIAN_ROC";
        public const string NECRON_PRAETORIAN_VFX_PARTICLE_CASTER = "POINT_VFX_PRAETORIAN_PARTICLE_CASTER";
        public const string NECRON_PRAETORIAN_VFX_JETPACK = "POINT_VFX_PRAETORIAN_JETPACK";
        /// <summary>
        /// Same value as NECRON_WARRIOR_VFX_GAUSSFLAYER, so warrior and turret name one point and a
        /// reverse lookup by value cannot tell them apart.
        /// </summary>
        public const string NECRON_TURRET_VFX_GAUSSFLAYER = "POINT_VFX_GAUSSFLAYER";
        /// <summary>
        /// Four cross-turret points, each the shared gaussflayer name plus a side: left, bottom,
        /// right, top.
        /// </summary>
        public const string NECRON_TURRET_CROSS_VFX_GAUSSFLAYER_LEFT = "POINT_VFX_GAUSSFLAYER_LEFT";
        public const string NECRON_TURRET_CROSS_VFX_GAUSSFLAYER_BOTTOM = "POINT_VFX_GAUSSFLAYER_BOTTOM";
        public const string NECRON_TURRET_CROSS_VFX_GAUSSFLAYER_RIGHT = "POINT_VFX_GAUSSFLAYER_RIGHT";
        public const string NECRON_TURRET_CROSS_VFX_GAUSSFLAYER_TOP = "POINT_VFX_GAUSSFLAYER_TOP";
        /// <summary>
        /// Unlike the praetorian points, this value carries no unit name.
        /// </summary>
        public const string NECRON_DEATHMARK_VFX_SYNAPTICDISINTEGRATOR = "POINT_VFX_SYNAPTICDISINTEGRATOR";
        
        public const string NECRON_ACANTHRITE_VFX_CUTTING_BEAM = "POINT_VFX_ACANTHRITE_CUTTING_BEAM";
        
        
        public const string NECRON_CRYPTEK_VFX_STAFF_OF_LIGHT = "POINT_VFX_CRYPTEK_STAFF_OF_LIGHT";
        
        /// <summary>
        /// Regular and heavy cannon values differ only by HEAVY joined without an underscore:
        /// GAUSSCANNON versus HEAVYGAUSSCANNON.
        /// </summary>
        public const string NECRON_DESTROYER_VFX_GAUSSCANNON = "POINT_VFX_GAUSSCANNON";
        public const string NECRON_DESTROYER_HEAVY_VFX_GAUSSCANNON = "POINT_VFX_HEAVYGAUSSCANNON";
        
        public const string NECRON_SPYDER_SPAWN_SCARAB = "POINT_SPAWN_SCARAB";
        
        /// <summary>
        /// Distinct from the cryptek value although both name a staff of light.
        /// </summary>
        public const string NECRON_LORD_MHELOB_VFX_STAFF_OF_LIGHT = "POINT_VFX_LORD_MHELOB_STAFF_OF_LIGHT";
        /// <summary>
        /// The value repeats VFX after CTAN, and string matching needs it exactly as written.
        /// </summary>
        public const string NECRON_CTAN_VFX_FIRE_ATTACK = "POINT_VFX_CTAN_VFX_FIRE_ATTACK";


        //TECHPRIEST
        public const string TECHPRIEST_VFX_MACROSTUBBER_LEFT = "POINT_VFX_MACROSTUBBER_LVL_1_WEAPON_LEFT";
        /// <summary>
        /// Every techpriest value follows one pattern: POINT_VFX_, the weapon name as spelled in
        /// EQUIPMENT, _LVL_1_WEAPON_, then LEFT or RIGHT, echoing the SLOT members WEAPON_LEFT and
        /// WEAPON_RIGHT. Constant names sometimes drop underscores, as in VOLKITEBLASTER, but
        /// values keep them.
        /// </summary>
        public const string TECHPRIEST_VFX_MACROSTUBBER_RIGHT = "POINT_VFX_MACROSTUBBER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_VOLKITEBLASTER_LEFT = "POINT_VFX_VOLKITE_BLASTER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_VOLKITEBLASTER_RIGHT = "POINT_VFX_VOLKITE_BLASTER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_ERADICATIONRAY_LEFT = "POINT_VFX_ERADICATION_RAY_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_ERADICATIONRAY_RIGHT = "POINT_VFX_ERADICATION_RAY_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_PHOSPHOR_SERPENTA_LEFT = "POINT_VFX_PHOSPHOR_SERPENTA_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_PHOSPHOR_SERPENTA_RIGHT = "POINT_VFX_PHOSPHOR_SERPENTA_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_PHOSPHOR_BLAST_PISTOL_LEFT = "POINT_VFX_PHOSPHOR_BLAST_PISTOL_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_PHOSPHOR_BLAST_PISTOL_RIGHT = "POINT_VFX_PHOSPHOR_BLAST_PISTOL_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_PHOSPHOR_BLASTER_LEFT = "POINT_VFX_PHOSPHOR_BLASTER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_PHOSPHOR_BLASTER_RIGHT = "POINT_VFX_PHOSPHOR_BLASTER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_HEAVY_PHOSPHOR_BLASTER_LEFT = "POINT_VFX_HEAVY_PHOSPHOR_BLASTER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_HEAVY_PHOSPHOR_BLASTER_RIGHT = "POINT_VFX_HEAVY_PHOSPHOR_BLASTER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_ARC_PISTOL_LEFT = "POINT_VFX_ARC_PISTOL_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_ARC_PISTOL_RIGHT = "POINT_VFX_ARC_PISTOL_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_ARC_RIFLE_LEFT = "POINT_VFX_ARC_RIFLE_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_ARC_RIFLE_RIGHT = "POINT_VFX_ARC_RIFLE_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_HEAVY_ARC_RIFLE_LEFT = "POINT_VFX_HEAVY_ARC_RIFLE_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_HEAVY_ARC_RIFLE_RIGHT = "POINT_VFX_HEAVY_ARC_RIFLE_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_PLASMA_CALIVER_LEFT = "POINT_VFX_PLASMA_CALIVER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_PLASMA_CALIVER_RIGHT = "POINT_VFX_PLASMA_CALIVER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_PLASMA_CULVERIN_LEFT = "POINT_VFX_PLASMA_CULVERIN_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_PLASMA_CULVERIN_RIGHT = "POINT_VFX_PLASMA_CULVERIN_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_GAMMA_PISTOL_LEFT = "POINT_VFX_GAMMA_PISTOL_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_GAMMA_PISTOL_RIGHT = "POINT_VFX_GAMMA_PISTOL_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_COGNIS_FLAMER_LEFT = "POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_COGNIS_FLAMER_RIGHT = "POINT_VFX_COGNIS_FLAMER_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_INCENDINE_COMBUSTOR_LEFT = "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_INCENDINE_COMBUSTOR_RIGHT = "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_TORSION_CANNON_LEFT = "POINT_VFX_TORSION_CANNON_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_TORSION_CANNON_RIGHT = "POINT_VFX_TORSION_CANNON_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_HEAVY_GRAV_CANNON_LEFT = "POINT_VFX_HEAVY_GRAV_CANNON_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_HEAVY_GRAV_CANNON_RIGHT = "POINT_VFX_HEAVY_GRAV_CANNON_LVL_1_WEAPON_RIGHT";
        public const string TECHPRIEST_VFX_SOLAR_ATOMISER_LEFT = "POINT_VFX_SOLAR_ATOMISER_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_SOLAR_ATOMISER_RIGHT = "POINT_VFX_SOLAR_ATOMISER_LVL_1_WEAPON_RIGHT";
        /// <summary>
        /// Listed last here although it sits between OMNISSIAN_AXE and PHASE_TASER in EQUIPMENT;
        /// order in a const class carries no meaning.
        /// </summary>
        public const string TECHPRIEST_VFX_ARC_SCOURGE_LEFT = "POINT_VFX_ARC_SCOURGE_LVL_1_WEAPON_LEFT";
        public const string TECHPRIEST_VFX_ARC_SCOURGE_RIGHT = "POINT_VFX_ARC_SCOURGE_LVL_1_WEAPON_RIGHT";


        //SKITARII
        public const string SKITARII_RANGER_VFX_GALVANIC_RIFLE = "POINT_VFX_GALVANIC_RIFLE";
        /// <summary>
        /// The value is POINT_VFX_RADIUM_JEZZAIL, so the point found is the jezzail one, whatever
        /// the constant name says.
        /// </summary>
        public const string SKITARII_VANGUARD_VFX_RADIUM_CARBINE = "POINT_VFX_RADIUM_JEZZAIL";

        //KASTELAN_ROBOT
        public const string KASTELAN_ROBOT_VFX_INCENDINE_COMBUSTOR_LEFT = "POINT_VFX_INCENDINE_COMBUSTOR_LVL_1";
        
        //KATAPHRON
        public const string KATAPHRON_VFX_TORSIION_CANNON = "POINT_VFX_TORSION_CANNON";
    }
}

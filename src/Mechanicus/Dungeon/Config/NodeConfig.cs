/*
 * Two enums, one naming node events and one naming node triggers. No member has an explicit value,
 * so each member takes its position, starting with None at 0. Inserting or reordering members
 * shifts every later value, which changes any integer that was stored or serialized.
 */
namespace Mechanicus.Dungeon.Config
{
    public static class NodeConfig
    {
        /// <summary>
        /// Counting from None at 0, Attack_Hit is 1 and Spawn_Scarab, the last member, is 13.
        /// </summary>
        public enum EVENT
        {
            None,
            Attack_Hit,
            Attack_Hit_End,
            Death_End,
            VFX_Attack_Left,
            VFX_Attack_Left_Loaded,
            VFX_Attack_Right,
            VFX_Attack_Right_Loaded,
            VFX_Orb,
            Repair_End,
            Jetpack_Ready,
            Jetpack_End,
            VFX_Attack_Range,
            Spawn_Scarab,
        }

        /// <summary>
        /// Some names also appear in EVENT, but their values differ: Death_End is 3 in EVENT and 6
        /// here, and Jetpack_End is 11 there and 41 here. Casting one enum to the other by integer
        /// value would therefore select a different member.
        /// </summary>
        public enum TRIGGER
        {
            None,
            Idle,
            Walk,
            Walk_Target,
            Walk_End,
            Death,
            Death_End,
            Reanimate,
            Dodge,
            Dodge_End,
            Pushback,
            Pushback_Death,
            Pushback_End,
            Attack_Melee,
            Attack_Melee_Charge,
            Attack_Range,
            Attack_Range_End,
            Attack_Left,
            Attack_Left_End,
            Attack_Right,
            Attack_Right_End,
            Open,
            Close,
            Hurt_Range,
            Hurt_Range_Death,
            Hurt_Melee,
            Hurt_Melee_Death,
            Hurt_End,
            Awake,
            Awake_End,
            Repair,
            Repaired,
            Command,
            Hacking,
            Interract,
            Praying,
            Selection,
            Selection_End,
            Throne,
            Throne_End,
            Jetpack,
            Jetpack_End,
            DispersionShield,
            PhaseShift,
            PhaseShift_End,
            Overwatch,
            Climb,
            Climb_End,
            Special_Ability,
            Laying,
            Laying_End,
            Attack_Mechadendrite,
            Loading_Weapon,
            Loading_Weapon_End
        }
    }
}

/*
 * Eight animation-viewer cases: NONE, then melee and range attack, hurt, dodge and show variants.
 */
using UnityEngine;

namespace AnimationViewer
{
    public enum CASTER
    {
        NONE,
        ATTACK_MELEE,
        ATTACK_RANGE,
        HURT_MELEE,
        HURT_RANGE,
        ATTACK_MELEE_DODGE,
        SHOW_RANGE,        
        SHOW_MELEE
    }
}

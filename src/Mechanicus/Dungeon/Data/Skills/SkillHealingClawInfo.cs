/*
 * Decides whether the healing claw may target a node. After the base checks, it rejects dead
 * targets and skills without a target behaviour. It then compares each damage type in the default
 * target values against the matching life pool. A target is valid as soon as one pool it would
 * restore is below its maximum; otherwise the result is ALREADY_REPAIR.
 */
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillHealingClawInfo : SkillInfoDefault
    {
        public SkillHealingClawInfo()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget(INodeDestroyable nodeDestroyable)
        {
            // Any base error wins and is returned unchanged.
            ActionErrorConfig.ERROR error = base.CanTarget(nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE)
                return error;

            // A dead target is refused even if its pools are below maximum.
            if (SearchAllConstraints.Dead(nodeDestroyable))
                return ActionErrorConfig.ERROR.CANT_REPAIR;

            SkillBehaviourTarget skillBehaviourTarget = skill.Get<SkillBehaviourTarget>();
            if (skillBehaviourTarget == null)
                return ActionErrorConfig.ERROR.CANT_REPAIR;

            bool needRepair = false;

            // The default info must implement ITargetResearcher and return a list. Each value's
            // damage type names the pool it restores.
            foreach (SkillBehaviourTargetInfoValue value in ((ITargetResearcher)skillBehaviourTarget.GetDefaultInfo()).GetValues())
            {
                switch (value.GetDamageType())
                {
                    case DamageConstant.DAMAGE_TYPE.HEALTH:
                        {
                            if (nodeDestroyable.GetLife().Get(EntityLife.TYPE.HEALTH) <
                                nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.HEALTH))
                            {
                                needRepair = true;
                            }
                            break;
                        }
                    case DamageConstant.DAMAGE_TYPE.PHYSICAL:
                        {
                            if (nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL) <
                                nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL))
                            {
                                needRepair = true;
                            }
                            break;
                        }
                    case DamageConstant.DAMAGE_TYPE.ENERGETIC:
                        {
                            if (nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC) <
                                nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC))
                            {
                                needRepair = true;
                            }
                            break;
                        }
                    // Both armor kinds accept the target if either armor pool is short; physical
                    // 5/5 with energetic 1/3 counts.
                    case DamageConstant.DAMAGE_TYPE.RANDOM_ARMOR:
                    case DamageConstant.DAMAGE_TYPE.ALL_ARMOR:
                        {
                            if (nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL) <
                                nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL)
                                || nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC) <
                                nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC))
                            {
                                needRepair = true;
                            }
                            break;
                        }
                }

                // Stops at the first value that finds a short pool. Damage types not handled above
                // never set the flag.
                if (needRepair) break;
            }

            // Health at 10/10 with a single HEALTH value leaves the flag false, giving
            // ALREADY_REPAIR.
            if (!needRepair)
                return ActionErrorConfig.ERROR.ALREADY_REPAIR;

            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

/*
 * Limits a scarab repair skill to metallic, living targets that are missing part of a life pool
 * the skill restores. CanTarget reads the damage types from the skill's SkillBehaviourTarget
 * default info and accepts the target if any of them points to a pool below its maximum. A target
 * that is full on every relevant pool gets ALREADY_REPAIR.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillScarabsHealInfo : SkillInfoDefault
    {
        public SkillScarabsHealInfo () : base ()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            if (!nodeDestroyable.IsMetalic ()) {
                return ActionErrorConfig.ERROR.CANT_REPAIR;
            }
            if (SearchAllConstraints.Dead (nodeDestroyable)) {
                return ActionErrorConfig.ERROR.CANT_REPAIR;
            }
            // Without a target behaviour there are no damage types to inspect, so the target is
            // refused with CANT_REPAIR.
            SkillBehaviourTarget entitySkillTarget = skill.Get<SkillBehaviourTarget> ();
            if (entitySkillTarget == null) {
                return ActionErrorConfig.ERROR.CANT_REPAIR;
            }
            bool healNeeded = false;
            // Each value's damage type decides which pool to test: HEALTH tests health, PHYSICAL
            // and ENERGETIC test their own armor, and RANDOM_ARMOR or ALL_ARMOR test both armors.
            // Any other type never makes a repair needed.
            foreach (SkillBehaviourTargetInfoValue entitySkillTargetInfoValue in ((ITargetResearcher)entitySkillTarget.GetDefaultInfo ()).GetValues ()) {
                switch (entitySkillTargetInfoValue.GetDamageType ()) {
                    case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH:
                        if (nodeDestroyable.GetLife ().Get (Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH) < nodeDestroyable.GetLife ().GetMax (Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH)) {
                            healNeeded = true;
                        }
                        break;
                    case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.PHYSICAL:
                        if (nodeDestroyable.GetLife ().Get (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL) < nodeDestroyable.GetLife ().GetMax (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL)) {
                            healNeeded = true;
                        }
                        break;
                    case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.ENERGETIC:
                        if (nodeDestroyable.GetLife ().Get (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC) < nodeDestroyable.GetLife ().GetMax (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC)) {
                            healNeeded = true;
                        }
                        break;
                    case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.RANDOM_ARMOR:
                    // RANDOM_ARMOR shares the ALL_ARMOR branch, so for both types either damaged
                    // armor is enough.
                    case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.ALL_ARMOR:
                        if (nodeDestroyable.GetLife ().Get (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL) < nodeDestroyable.GetLife ().GetMax (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL)) {
                            healNeeded = true;
                        }
                        if (nodeDestroyable.GetLife ().Get (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC) < nodeDestroyable.GetLife ().GetMax (Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC)) {
                            healNeeded = true;
                        }
                        break;
                    default: break;
                }
                // The loop stops at the first damage type that finds a missing pool. Example: with
                // the values HEALTH then PHYSICAL, a unit at full health but with 3 of 5 physical
                // armor sets healNeeded on the second value.
                if (healNeeded) { break; }
            }
            if (!healNeeded) {
                return ActionErrorConfig.ERROR.ALREADY_REPAIR;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

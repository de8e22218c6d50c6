/*
 * Lets a repair skill be used only when some ally needs repair. CanUse runs the base rules, then
 * passes each active, alive destroyable of the owner's player to CanTarget. CanTarget refuses dead
 * units and units whose health is already at its maximum.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillEnginseerHealInfo : SkillInfoDefault
    {
        public SkillEnginseerHealInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanUse (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanUse (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // Returns NONE at the first ally that can be repaired. When no ally qualifies, the
            // error returned is NO_BUFF_TO_CLEANSE.
            foreach (INodeDestroyable nodeDestroyable in SearchINodeDestroyableFactory.GetAllActiveAlive(GetNodeSkillable().GetPlayer())) {
                if (CanTarget (nodeDestroyable) == ActionErrorConfig.ERROR.NONE) {
                    return ActionErrorConfig.ERROR.NONE;
                }
            }
            return ActionErrorConfig.ERROR.NO_BUFF_TO_CLEANSE;
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            if (SearchAllConstraints.Dead (nodeDestroyable)) {
                return ActionErrorConfig.ERROR.CANT_REPAIR;
            }
            // Only health is compared here, so a unit at full health but with damaged armor is
            // refused with CANT_REPAIR.
            if (SearchINodeDestroyableConstraints.HasMaxHpHealth (nodeDestroyable)) {
                return ActionErrorConfig.ERROR.CANT_REPAIR;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

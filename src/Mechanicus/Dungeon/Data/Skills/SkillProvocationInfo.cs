/*
 * Allows provocation only when the base checks pass and the owner is a buffable node that does not
 * already carry BuffAggro. Otherwise it returns CANT_ACTION or ALREADY_HAS_AGGRO.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillProvocationInfo : SkillInfoDefault
    {
        public SkillProvocationInfo()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute(ignoreAggroMelee);

            if (error != ActionErrorConfig.ERROR.NONE)
                return error;

            INodeBuffable nodeBuffable = GetNodeSkillable() as INodeBuffable;

            if (nodeBuffable == null)
                return ActionErrorConfig.ERROR.CANT_ACTION;
            
            // An owner already carrying BuffAggro is refused, so the skill cannot be used while
            // that buff is present.
            if (nodeBuffable.GetBuffs().Get<BuffAggro>() != null)
                return ActionErrorConfig.ERROR.ALREADY_HAS_AGGRO;

            return ActionErrorConfig.ERROR.NONE;

        }
    }
}

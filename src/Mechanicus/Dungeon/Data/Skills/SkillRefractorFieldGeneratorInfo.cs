/*
 * Allows the refractor field generator only when the base checks pass and the owner is a buffable
 * node without a BuffShield. Otherwise it returns CANT_ACTION or ALREADY_HAS_SHIELD.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillRefractorFieldGeneratorInfo : SkillInfoDefault
    {
        public SkillRefractorFieldGeneratorInfo()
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
            
            // Any BuffShield blocks the skill, whichever source applied it.
            if (nodeBuffable.GetBuffs().Get<BuffShield>() != null)
                return ActionErrorConfig.ERROR.ALREADY_HAS_SHIELD;

            return ActionErrorConfig.ERROR.NONE;

        }
    }
}

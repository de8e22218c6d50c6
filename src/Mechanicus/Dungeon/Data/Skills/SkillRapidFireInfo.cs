/*
 * Rapid fire adds no conditions of its own. CanExecute passes ignoreAggroMelee through and returns
 * whatever the base check gives, either an error or NONE.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillRapidFireInfo : SkillInfoDefault
    {
        public SkillRapidFireInfo()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute(ignoreAggroMelee);

            if (error != ActionErrorConfig.ERROR.NONE)
                return error;

            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

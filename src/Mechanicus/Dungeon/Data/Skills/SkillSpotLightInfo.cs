/*
 * Stops a spotlight skill from executing when its owner is not buffable or already carries a
 * BuffAggro. The base execute checks run first.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillSpotLightInfo : SkillInfoDefault
    {
        public SkillSpotLightInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            INodeBuffable nodeBuffable = GetNodeSkillable () as INodeBuffable;
            if (nodeBuffable == null) {
                return ActionErrorConfig.ERROR.CANT_ACTION;
            }
            // Only presence is checked, so any BuffAggro on the owner blocks the skill.
            if (nodeBuffable.GetBuffs ().Get<BuffAggro> () != null) {
                return ActionErrorConfig.ERROR.ALREADY_HAS_AGGRO;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

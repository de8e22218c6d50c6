/*
 * Accepts a reinforcement target only when at least one Mechanicus playable node that is neither
 * in battle nor dead reports IsTroop. The base target checks run first.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillReinforcementInfo : SkillInfoDefault
    {
        public SkillReinforcementInfo () : base ()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeSkillable nodeSkillable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeSkillable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            bool nodeIsTroop = false;
            // The loop stops at the first troop it finds; an empty list leads to NO_TROOPS_LEFT.
            // The result does not depend on which target was chosen.
            foreach (INodePlayable node in DungeonManager.GetMechanicusPlayableNotInBattleNotDead ()) {
                if (node.IsTroop ()) {
                    nodeIsTroop = true;
                    break;
                }
            }
            if(!nodeIsTroop) {
                return ActionErrorConfig.ERROR.NO_TROOPS_LEFT;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

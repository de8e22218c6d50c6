/*
 * Refuses every target of an over-zealous skill while DungeonManager holds no canticles. The base
 * target checks run first.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillOverZealousInfo : SkillInfoDefault
    {
        public SkillOverZealousInfo () : base ()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeSkillable nodeSkillable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeSkillable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // This check ignores the target itself and looks only at the shared canticle
            // collection, so all targets fail together while it is empty.
            if (DungeonManager.canticles.Count == 0) {
                return ActionErrorConfig.ERROR.NO_CANTICLE;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}

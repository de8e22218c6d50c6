/*
 * Allows a scarab spawn only while fewer than 4 active, alive scarab nodes exist and at least one
 * grid node on the owner's outline is walkable. The base execute checks run first.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillSpyderSpawnScarabInfo : SkillInfoDefault
    {
        public SkillSpyderSpawnScarabInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // The cap counts every active, alive scarab node the factory returns, not only this
            // owner's; at 4 or more the spawn is refused.
            if (SearchNodeScarabsFactory.GetAllActiveAlive ().Count >= 4) {
                return ActionErrorConfig.ERROR.TOO_MUCH_SCARABS;
            }
            // One walkable outline node is enough. An owner whose outline nodes are all blocked
            // gets NO_GRIDNODE_AVAILABLE.
            foreach (ZenveVik.PathFinding.GridNode gridNode in GetNodeSkillable ().GetOutlineGridNodes ()) {
                if (gridNode.Walkable) {
                    return ActionErrorConfig.ERROR.NONE;
                }
            }
            return ActionErrorConfig.ERROR.NO_GRIDNODE_AVAILABLE;
        }
    }
}

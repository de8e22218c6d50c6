/*
 * Rescans the grid, then re-raises every living metal to its stored height and sends a walkable
 * action with false for each active controllable node. Between these stages, pending A* graph
 * updates are flushed and one frame is waited. Each stage therefore starts after the previous
 * stage's graph changes have been applied.
 */
using System.Collections;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.Utils.YieldInstruction;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskGridManagerScan : TaskItem<GridManager>
    {
        private INodeBuffable playerBuffable;
        private List<GridNode> gridNodes;

        public TaskGridManagerScan(GridManager gridManager, List<GridNode> gridNodes = null) : base(gridManager)
        {
            this.gridNodes = gridNodes;
        }

        public override IEnumerator Execute()
        {
            // A null gridNodes is passed through unchanged to the scan action.
            AddAction(new ActionGridManagerScan(item, gridNodes));
            
            // FlushGraphUpdates applies queued graph updates right away instead of on a later
            // pathfinding update.
            AstarPath.active.FlushGraphUpdates();
            yield return new CustomWaitForNextFrame();
            
            foreach (LivingMetal livingMetal in LivingMetals.GetAll())
            {
                AddAction(new ActionLivingMetalRaiseTo(livingMetal, livingMetal.data.height));
            }
            
            AstarPath.active.FlushGraphUpdates();
            yield return new CustomWaitForNextFrame();
            
            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActive())
            {
                AddAction(new ActionINodeWalkable(nodeControllable, false));
            }
        }

    }
}

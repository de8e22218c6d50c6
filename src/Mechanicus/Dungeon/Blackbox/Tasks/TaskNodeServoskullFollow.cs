/*
 * Moves a servoskull node to another node across the flying grid and then records that node as its
 * follow target. Execute stops if the servoskull already follows that node. Otherwise it computes
 * an A* path synchronously, wraps it in a GridPath, marks the move as begun, and waits until the
 * servoskull is no longer following. It then walks the path through Move and finally runs
 * TaskNodeServoskullFollowSet. Move applies the seeker's modifiers, queues one move action per
 * point, and refreshes state after each point.
 */
using System.Collections;
using System.Linq;
using ZenveVik.PathFinding;
using Pathfinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeServoskullFollow : TaskItem<NodeServoskull>
    {
        private INodeHacker servoskull;
        private Node follow;

        public TaskNodeServoskullFollow(NodeServoskull node, Node follow) : base(node)
        {
            this.follow = follow;
        }

        public override IEnumerator Execute()
        {
            if (item.data.Follow == follow)
                yield break;

            servoskull = item;
            ABPath path = ABPath.Construct(servoskull.Position, follow.Position);
            // Restricting the graph mask keeps the search on the flying grid only.
            path.nnConstraint.graphMask = BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_Flying);
            AstarPath.StartPath(path);
            // Blocks until the path is computed, so it is complete before the GridPath is built
            // from it.
            AstarPath.BlockUntilCalculated(path);

            GridPath gridPath = new GridPath((ZenveVik.PathFinding.Grid)BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying), path, null);

            AddAction(new ActionINodeSkillableMoveBeganFactory(servoskull));

            yield return new WaitUntil(() => !item.IsFollow());

            // If the path has no last node, the servoskull does not move, but the follow target is
            // still set.
            if (gridPath.GetLast() != null)
                yield return Move(gridPath);

            yield return Execute(new TaskNodeServoskullFollowSet(item, follow, null));
        }

        private IEnumerator Move(GridPath path)
        {
            path.ApplyModifiers(((INodeMovable)item).GetSeeker());

            foreach (Vector3 destination in path.GetVectorPath())
            {
                // Skips any point equal to the path's first point.
                if (destination == path.GetVectorPath().First())
                    continue;

                AddAction(new ActionINodeSkillableMoveFactory(servoskull, destination, servoskull.GetAttributes().GetValue<AttributeMovementSpeed>()));
                // State is refreshed after every point, whereas the scarab move refreshes once at
                // the end.
                yield return Execute(new TaskNodeRefreshState(servoskull.Get(), true));
            }

            AddAction(new ActionINodeSkillableMoveEndedFactory(servoskull));
            yield return Execute(new TaskNodeRefreshState(servoskull.Get(), true));
        }
    }
}

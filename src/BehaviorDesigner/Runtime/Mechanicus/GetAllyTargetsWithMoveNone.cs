/*
 * Builds move-only actions toward allies. A walkable BFS up to 40 node sizes from the caster is
 * run once. For each other active, living ally, it finds the reached node closest in straight-line
 * distance to any of the ally's tiles. That node is recorded with the ally as target. A path is
 * then cut back along the BFS parents to a tile the caster may stand on within its movement range.
 * GetTargetActions turns each entry with a path into an action with no skill.
 */
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Targets/WithMove")]
    public class GetAllyTargetsWithMoveNone : GetTargetsWithMove
    {
        protected override void GetSearchInfos()
        {
            BFSGridNode bfsGridNode = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(),
                true);
            bfsGridNode.distance = 40 * GridNode.nodeSize;
            bfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsGridNode.Calculate();
            var allies = SearchINodeControllableFactory.GetAllAllyActiveAlive(nodeSkillable.GetPlayer());
            INodeControllable nodeSkillableControllable = nodeSkillable as INodeControllable;
            // The caster is removed so it never picks itself.
            if (nodeSkillableControllable != null)
                allies.Remove(nodeSkillableControllable);
            foreach (INodeControllable nodeControllable in allies)
            {
                INodeDestroyable nodeDestroyable = nodeControllable as INodeDestroyable;
                if(nodeDestroyable == null)
                    continue;
                var minToAlly = float.MaxValue;
                BFSData<GridNode> nearest = null;
                // Nested scan over every BFS node and every ally tile; on a tie the first node
                // found stays.
                foreach (var data in bfsGridNode.GetNodesData())
                {    
                    foreach (var node in nodeDestroyable.GetGridNodes())
                    {
                        var dist = Vector3.Distance(node.Position, data.node.Position);
                        if (dist < minToAlly)
                        {
                            minToAlly = dist;
                            nearest = data;
                        }
                    }
                }

                // Null when the BFS reached no nodes or the ally has no tiles.
                if (nearest == null)
                    continue;
                
                SearchInfo searchInfo = new SearchInfo(nearest, nearest);
                searchInfo.targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, nodeDestroyable);
                searchInfos.Add(searchInfo);
                
                // When the ally already stands on the nearest node, the entry keeps a null path,
                // so GetTargetActions skips it.
                if(nodeControllable.Get().data.GetGridNode() == nearest.node)
                    continue;

                var destination = nearest;
                // Example: chain start, A, B, C with total distances 1, 2, 3 and movementRangeMax
                // 2. C is over range; B fits and ends the walk. If B were blocked, it is logged
                // and A is taken. With no fit, the walk stops at the chain's root.
                while (destination.parentData != null)
                {
                    if (SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, destination.node) == false)
                    {
                        Debug($"Cant go on node: {destination.node}");
                    }
                    else if (destination.totalDistance <= movementRangeMax)
                        break;
                    destination = destination.parentData;
                }
                
                searchInfo.path = new GridPath(destination, nodeSkillable.GridNode);
                searchInfo.path.ApplyModifiers(nodeSkillableControllable.GetSeeker());
            }
        }

        protected override void GetTargetActions()
        {
            foreach (SearchInfo searchInfo in searchInfos)
            {
                if (searchInfo.path == null)
                    continue;
                // destination is still the nearest node found, while the path ends at the node the
                // walk-back chose.
                BFSData<GridNode> to = searchInfo.destination;
                TargetAction targetAction = new TargetAction(null, searchInfo.targetDestroyableInfo);
                targetAction.AddMove(searchInfo.path, to);
                targetActions.Add(targetAction);
            }
        }
    }
}

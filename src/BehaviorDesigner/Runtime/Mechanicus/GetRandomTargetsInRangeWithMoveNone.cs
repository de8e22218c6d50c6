/*
 * Produces at most one move-only action. A walkable BFS up to 40 node sizes from the caster picks
 * the reached node farthest in straight-line distance. A path is then cut back along the BFS
 * parents to the first tile the caster may stand on within its movement range. The action carries
 * the skill but no target info, so the aggro filter keeps it.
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
    public class GetRandomTargetsInRangeWithMoveNone : GetTargetsWithMove
    {
        protected override void GetTargetActions()
        {
            foreach (SearchInfo searchInfo in searchInfos)
            {
                if (searchInfo.path == null)
                    continue;
                TargetAction targetAction = new TargetAction(skill, (TargetDestroyableInfo)null);
                targetAction.AddMove(searchInfo.path, searchInfo.destination);
                targetActions.Add(targetAction);
            }
        }

        protected override void GetSearchInfos()
        {
            BFSGridNode bfsGridNode = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(),
                true);
            bfsGridNode.distance = 40 * GridNode.nodeSize;
            bfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsGridNode.Calculate();
            // Starting below zero lets the first node win, since every distance is at least zero;
            // on a tie the earlier node stays because equal distances are skipped.
            var maxDist = float.MinValue;
            BFSData<GridNode> bfsData = null;
            foreach (BFSData<GridNode> data in bfsGridNode.GetNodesData())
            {
                var dist = Vector3.Distance(nodeSkillable.GridNode.Position, data.node.Position);
                if(dist <= maxDist)
                    continue;
                maxDist = dist;
                bfsData = data;
            }

            // No BFS nodes means no entry, so OnUpdate fails.
            if (bfsData == null)
                return;
            SearchInfo searchInfo = new SearchInfo(bfsData, bfsData);
            
            var destination = bfsData;
            // Blocked nodes are logged and passed over; the first allowed node with totalDistance
            // within movementRangeMax ends the walk, and with none the root of the chain is used.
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
            searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
            searchInfos.Add(searchInfo);
        }
    }
}

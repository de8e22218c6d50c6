/*
 * Plans a move toward every available scarab trap, even one out of reach this turn. For each trap,
 * it picks the BFS cell nearest the trap in straight-line distance. It then walks back along that
 * cell's parent chain until the total distance fits the movement range, and records a path to that
 * cell. Each such path becomes one target action for its trap, with no trap search rerun from the
 * destination.
 */
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets/WithMove")]
    public class GetTargetsScarabsTrapWithMoveNone : GetTargetsScarabsTrapWithMove
    {
        protected override void GetSearchInfos()
        {
            // The start cell is excluded and the spread is capped at a fixed 40, independent of
            // the movement range used for trimming below.
            BFSGridNode bfsGridNode = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true)
            {
                returnStart = false,
                distance = 40f,
            };
            bfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsGridNode.Calculate();
            var allScarabsTrap = SearchNodeScarabsTrapFactory.GetAllAvailable();
            foreach (var nodeDestination in allScarabsTrap)
            {
                GridNode destination = ((INode)nodeDestination).GridNode;
                float minDistance = float.MaxValue;
                BFSData<GridNode> closestDestination = null;
                foreach (BFSData<GridNode> bfsData in bfsGridNode.GetNodesData())
                {
                    // The closest cell is picked by world-space distance to the trap, not by path
                    // length.
                    var distance = Vector3.Distance(destination.Position, bfsData.node.Position);
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        closestDestination = bfsData;
                    }
                }

                // Only null when the BFS returned no cells at all.
                if (closestDestination == null)
                {
                    continue;
                }

                SearchInfo searchInfo = new SearchInfo(closestDestination, closestDestination)
                {
                    targetScarabsTrapInfo = new TargetNodeScarabsTrapInfo(this.nodeSkillable, nodeDestination)
                };
                var bfsDataGreffe = closestDestination;
                // Trims the path to what can be walked this turn. With a range of 4 and a closest
                // cell at total distance 7, parents are followed until a cell with totalDistance
                // of 4 or less is reached.
                while (bfsDataGreffe.totalDistance > movementRangeMax)
                {
                    bfsDataGreffe = bfsDataGreffe.parentData;
                }
                searchInfo.path = new GridPath(bfsDataGreffe, this.nodeSkillable.GridNode);
                searchInfo.path.ApplyModifiers(this.nodeMovable.GetSeeker());
                this.searchInfos.Add(searchInfo);
            }
        }

        protected override void GetTargetActions()
        {
            foreach (SearchInfo searchInfo in this.searchInfos)
            {
                if (searchInfo.path == null)
                {
                    continue;
                }
                // The move names the untrimmed closest cell as its destination, while the path
                // ends at the trimmed cell.
                var closestDestination = searchInfo.destination;
                TargetAction targetAction = new TargetAction(searchInfo.targetScarabsTrapInfo);
                targetAction.AddMove(searchInfo.path,
                    closestDestination);
                targetActions.Add(targetAction);
            }
        }
    }
}

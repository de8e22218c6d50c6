/*
 * Plans a move toward each active, living enemy of the unit's player that is an INodeDestroyable.
 * A walkable search of fixed distance 40 is run from the unit. For each enemy, the reached cell
 * nearest in straight-line distance to any of the enemy's grid nodes becomes that enemy's entry.
 * The path is then cut back along BFS parents to the first cell the unit may stand on within
 * movementRangeMax. GetTargetActions turns each entry that has a path into a move action with no
 * skill.
 */
using System.Linq;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Targets/WithMove")]
	public class GetTargetsWithMoveNone : GetTargetsWithMove
	{
		protected override void GetSearchInfos()
		{
			var bfsGridNode = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
			// This search limit does not depend on movementRangeMax, so cells beyond the unit's
			// reach can be chosen as approach points; the walk back below trims the path.
			bfsGridNode.distance = 40;
			bfsGridNode.AddConstraint( BFSGridNodeUtils.ConstraintWalkable );
			bfsGridNode.Calculate();
			
			var nodes = SearchINodeControllableFactory.GetAllEnemyActiveAlive(nodeSkillable.GetPlayer());
			foreach (var node in nodes)
			{
				if (!(node is INodeDestroyable nodeDestroyable)) continue;
				
				Debug($"INodeControllable: {node}");
				float minDistace = float.MaxValue;
				BFSData<GridNode> nodeCloser = null;
				// The cost is the number of reached cells times the enemy's grid nodes. Because
				// the check uses a strict less-than, the earlier cell wins a tie.
				foreach (BFSData<GridNode> nodeData in bfsGridNode.GetNodesData())
				{
					Debug($"Node: {nodeData.node}");
					foreach (GridNode gridNode in ((INode)node).GetGridNodes())
					{
						float distance = Vector3.Distance(gridNode.Position, nodeData.node.Position);
						if (distance < minDistace)
						{
							minDistace = distance;
							nodeCloser = nodeData;
						}
					}
				}

				// Stays null only when the search returned no cells.
				if (nodeCloser == null) continue;
				
				SearchInfo searchInfo = new SearchInfo(nodeCloser, nodeCloser);
				searchInfo.targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, nodeDestroyable);
				searchInfos.Add(searchInfo);

				// When the enemy's own grid node is the chosen cell, the entry stays in
				// searchInfos with no path, so GetTargetActions skips it.
				if (node.Get().data.GetGridNode() == nodeCloser.node) continue;
				
				BFSData<GridNode> nodeDataWithPath = nodeCloser;
				// Walks back from the closest node toward the start. It stops at the first node,
				// beginning with the one it starts from, that the unit may occupy and that lies
				// within movementRangeMax. If no node qualifies, the walk ends at the root.
				while (nodeDataWithPath.parentData != null)
				{
					if (!SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, nodeDataWithPath.node))
					{
						Debug($"Cant go on node: {nodeDataWithPath.node}");
					}
					else if (nodeDataWithPath.totalDistance <= movementRangeMax)
					{
						break;
					}
					nodeDataWithPath = nodeDataWithPath.parentData;
				}
				
				// If no cell qualified, nodeDataWithPath is the root, so the path ends at the
				// unit's start.
				searchInfo.path = new GridPath(nodeDataWithPath, nodeSkillable.GridNode);
				searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
				
			}
			Debug("SearchInfos: " + searchInfos.Count);
		}

		protected override void GetTargetActions()
		{
			foreach (var searchInfo in searchInfos)
			{
				if (searchInfo.path == null) continue;
				var destination = searchInfo.destination;
				TargetAction targetAction = new TargetAction(null, searchInfo.targetDestroyableInfo);
				targetAction.AddMove(searchInfo.path, destination);
				targetActions.Add(targetAction);
			}
		}
	}
}

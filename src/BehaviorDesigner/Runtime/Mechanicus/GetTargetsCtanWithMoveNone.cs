/*
 * Builds move-only options for a unit that may stop only on a fixed set of tiles. It first
 * collects the 1x1 grid nodes under the move tiles of the node that GetNodeCtan returns. It then
 * runs a walkable breadth-first search out to movementRangeMax from the unit. Reached nodes are
 * kept only if they are in that set and the unit may stand on them. GetTargetActions turns each
 * kept entry into a move action with no skill. If GetNodeCtan returns null, no entries are added.
 */
using System.Collections.Generic;
using System.Linq;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Targets/WithMove")]
	public class GetTargetsCtanWithMoveNone : GetTargetsWithMove
	{
		/// <summary>
		/// Rebuilt on every GetSearchInfos call, so tiles from an earlier run never carry over.
		/// </summary>
		private HashSet<GridNode> availableGridNodes;

		protected override void GetSearchInfos()
		{
			NodeNecronCtan nodeNecronCtan = SearchINodeDestroyableFactory.GetNodeCtan();
			if (nodeNecronCtan == null) return;

			availableGridNodes = new HashSet<GridNode>();
			foreach (var nodeNecronCtanMoveNodePosition in nodeNecronCtan.movePositionTiles)
			{
				// Each tile is matched by its world position, so a tile lying outside the 1x1 grid
				// yields null and is skipped.
				var gridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeNecronCtanMoveNodePosition.transform.position);

				if (gridNode == null) continue;
				
				availableGridNodes.Add(gridNode);
			}

			var data = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
			// The search radius is the unit's movement range.
			data.distance = movementRangeMax * 1f;
			data.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			data.Calculate();

			foreach (BFSData<GridNode> nodeData in data.GetNodesData())
			{
				// A cell the search reached but which is not one of the move tiles is dropped,
				// however close it is.
				if (!availableGridNodes.Contains(nodeData.node)) continue;

				if (!SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, nodeData.node)) continue;

				SearchInfo searchInfo = new SearchInfo(nodeData, nodeData);
				// The path runs from the unit's current node to the kept cell and is then adjusted
				// by the unit's seeker.
				searchInfo.path = new GridPath(nodeData, nodeSkillable.GridNode);
				searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
				searchInfos.Add(searchInfo);
			}
		}
		protected override void GetTargetActions()
		{
			foreach (var searchInfo in searchInfos)
			{
				// Entries without a path are left out.
				if (searchInfo.path == null) continue;
				var destination = searchInfo.destination;
				TargetAction targetAction = new TargetAction(null, searchInfo.targetDestroyableInfo);
				targetAction.AddMove(searchInfo.path, destination);
				targetActions.Add(targetAction);
			}
		}
	}
}

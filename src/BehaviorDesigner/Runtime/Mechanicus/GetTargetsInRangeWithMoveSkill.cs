/*
 * Fills searchInfos with every cell the unit may occupy within movementRangeMax, each with a
 * seeker-adjusted path from its current node. The search has returnStart set. GetTargetActions is
 * not overridden here, so turning these entries into actions is left to GetTargetsWithMove.
 */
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
	public class GetTargetsInRangeWithMoveSkill : GetTargetsWithMove
	{
		protected override void GetSearchInfos()
		{
			var data = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
			data.distance = movementRangeMax * 1f;
			data.returnStart = true;
			data.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			data.Calculate();

			foreach (BFSData<GridNode> nodeData in data.GetNodesData())
			{
				// Reached cells that the unit may not stand on are skipped and get no entry.
				if (!SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, nodeData.node)) continue;

				SearchInfo searchInfo = new SearchInfo(nodeData, nodeData);
				searchInfo.path = new GridPath(nodeData, nodeSkillable.GridNode);
				searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
				searchInfos.Add(searchInfo);
			}
		}
	}
}

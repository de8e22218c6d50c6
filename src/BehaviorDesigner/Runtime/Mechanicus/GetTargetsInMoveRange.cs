/*
 * Offers a plain move to every cell the unit can walk to within movementRangeMax. The search has
 * returnStart set, and each reached cell that the unit may occupy gets a seeker-adjusted path from
 * its current node. GetTargetActions wraps each entry that has a path in a move action with no
 * skill.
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
	public class GetTargetsInMoveRange : GetTargetsWithMove
	{
		protected override void GetSearchInfos()
		{
			var data = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
			// The search limit is the unit's move range, turned into a float.
			data.distance = movementRangeMax * 1f;
			data.returnStart = true;
			data.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			data.Calculate();

			foreach (BFSData<GridNode> nodeData in data.GetNodesData())
			{
				if (!SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, nodeData.node)) continue;

				SearchInfo searchInfo = new SearchInfo(nodeData, nodeData);
				// The path is built from the BFS parent links of the reached cell back to the
				// unit's node.
				searchInfo.path = new GridPath(nodeData, nodeSkillable.GridNode);
				searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
				searchInfos.Add(searchInfo);
			}
		}

		protected override void GetTargetActions()
		{
			foreach (var searchInfo in searchInfos)
			{
				// Entries without a path are skipped, so they yield no action.
				if(searchInfo.path == null) continue;
				var destination = searchInfo.destination;
				TargetAction targetAction = new TargetAction(null, searchInfo.targetDestroyableInfo);
				targetAction.AddMove(searchInfo.path, destination);
				targetActions.Add(targetAction);
			}
		}
	}
}

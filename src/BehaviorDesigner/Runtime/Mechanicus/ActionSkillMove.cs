/*
 * Move skill action that executes a forced move along the path held in the shared target action.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Pathfinding;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Skill")]
	public class ActionSkillMove : ActionINodeControllableSkill
	{
		public SharedTargetAction sharedTargetAction;

		protected override bool IsFailure()
		{
			if (sharedTargetAction == null || sharedTargetAction.Value == null)
				return true;

			// If the node already stands on the path's last node there is nowhere to go, so the
			// action fails.
			if (sharedTargetAction.Value.Path.GetLast() == nodeSkillable.GridNode)
				return true;

			return false;
		}

		protected override IEnumerator Task()
		{
			yield return BlackboxManager.Execute(new TaskINodeSkillableSkillMoveExecute(nodeSkillable, sharedTargetAction.Value.Path)
				.SetForceUse(true), this);
		}
	}
}

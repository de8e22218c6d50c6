/*
 * Jump skill action that executes the jump task toward the grid position of the shared target
 * action's destination node.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Skill")]
	public class ActionSkillPraetorianJump : ActionINodeControllableSkill
	{
		public SharedTargetAction sharedTargetAction;

		protected override bool IsFailure()
		{
			// The tree must have set Value and its Destination, because only the variable
			// reference is checked here.
			return sharedTargetAction == null;
		}

		protected override IEnumerator Task()
		{
			yield return BlackboxManager.Execute(new TaskSkillPraetorianJumpExecute(nodeSkillable, skill, 
				sharedTargetAction.Value.Destination.node.Position), this);
		}
	}
}

/*
 * Targeted skill action: it fails without destroyable target info; otherwise it adds that info to
 * the skill's attack-execute task and runs the task through the blackbox.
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
	public class ActionSkillTargeatable : ActionINodeControllableSkill
	{
		public SharedTargetAction sharedTargetAction;

		protected override bool IsFailure()
		{
			if (sharedTargetAction == null || sharedTargetAction.Value == null ||
			    sharedTargetAction.Value.TargetDestroyableInfo == null)
				return true;

			return false;
		}

		protected override IEnumerator Task()
		{
			// Unlike ActionSkillAttack, the target info is not given default targeting info before
			// execution.
			ITaskNodeSkillableSkillAttack task = skill.GetBehaviourTask().GetTaskAttackExecute();
			task.AddTargetInfo(sharedTargetAction.Value.TargetDestroyableInfo);
			
			yield return BlackboxManager.Execute(task, this);
		}
	}
}

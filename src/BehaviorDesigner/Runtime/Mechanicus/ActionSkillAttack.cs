/*
 * Attack skill action: it fails unless the shared target action holds destroyable target info,
 * then gives that info the skill's default targeting info and executes the attack task built by
 * GetTask.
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
	public class ActionSkillAttack : ActionINodeControllableSkill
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
			// Runs before GetTask, so overrides that read the same shared target info see the
			// updated values.
			sharedTargetAction.Value.TargetDestroyableInfo.SetResearcher(skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			
			ITaskNodeSkillableSkillAttack task = GetTask(skill);

			yield return BlackboxManager.Execute(task, this);
		}

		/// <summary>
		/// Default: the skill's attack-execute task with the shared target info added; subclasses
		/// override this to build other tasks.
		/// </summary>
		protected virtual ITaskNodeSkillableSkillAttack GetTask(ISkill iSkill)
		{
			ITaskNodeSkillableSkillAttack taskAttack = iSkill.GetBehaviourTask().GetTaskAttackExecute();
			taskAttack.AddTargetInfo(sharedTargetAction.Value.TargetDestroyableInfo);
			return taskAttack;
		}
	}
}

/*
 * Base for skill actions: OnStart looks up the node's skill by skillTag, and the first update
 * requires the skill to exist, the node to be alive, the skill to be executable and the subclass's
 * IsFailure to be false, then runs the subclass's Task through ActionTask.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	public abstract class ActionINodeControllableSkill : ActionINodeSkillable
	{
		protected ISkill skill;
		public SkillBehaviourTag.TAG skillTag;
		public bool ignoreCantDoActionError;
		public bool ignoreAggroMelee;


		public override void OnStart()
		{
			base.OnStart();
			skill = nodeSkillable.GetSkills().Get(skillTag);
		}

		public override TaskStatus OnUpdate()
		{
			// Checked first, so the guards below run only until the routine starts.
			var status = CheckTask();
			if (status != TaskStatus.Inactive)
				return status;

			if (skill == null)
				return TaskStatus.Failure;

			if (SearchAllConstraints.Dead(nodeSkillable))
				return TaskStatus.Failure;

			if (!CanExecuteSKill())
				return TaskStatus.Failure;

			if (IsFailure())
				return TaskStatus.Failure;

			ExecuteTask(Task());
			return TaskStatus.Running;
		}

		private bool CanExecuteSKill()
		{
			ActionErrorConfig.ERROR err = skill.GetInfo().CanExecute(ignoreAggroMelee);
			// CANT_ACTION passes when ignoreCantDoActionError is set; any other error except NONE
			// fails.
			if (ignoreCantDoActionError && err == ActionErrorConfig.ERROR.CANT_ACTION)
				return true;

			if (err != ActionErrorConfig.ERROR.NONE)
				return false;

			return true;
		}

		protected abstract bool IsFailure();
		protected abstract IEnumerator Task();
	}
}

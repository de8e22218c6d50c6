/*
 * Condition tasks that check whether the chosen target can still be reached by a given skill. On
 * each start, HasTarget looks up the skill by skillTag and clears the action list. On each update,
 * HasTargetInRange searches with the skill's default target info and wraps each found target in an
 * action. It succeeds only if one of those targets is the same object as the target of
 * sharedTargetActionSelected.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	public abstract class HasTarget : ConditionalINodeSkillable
	{
		public SharedTargetAction sharedTargetActionSelected;
		public SkillBehaviourTag.TAG skillTag;
		protected ISkill skill;
		
		protected readonly List<TargetAction> targetActions = new List<TargetAction>();
		
		protected HasTarget()
		{
			
		}
		
		public override void OnStart()
		{
			base.OnStart();
			// The skill is looked up again on every start, so a change to skillTag takes effect
			// the next time the task starts.
			skill = nodeSkillable.GetSkills().Get(skillTag);
			targetActions.Clear();
		}
	}


	[TaskCategory("Mechanicus/HasTarget")]
	public class HasTargetInRange : HasTarget
	{
		public HasTargetInRange()
		{
		}
		
		public override TaskStatus OnUpdate()
		{
			GetTargetActions();
			
			// No targets found means failure, whatever is selected.
			if (targetActions.Count == 0) return TaskStatus.Failure;

			foreach (TargetAction targetAction in targetActions)
			{
				// Targets are compared by reference. This needs sharedTargetActionSelected.Value
				// to be set.
				if (targetAction.TargetDestroyableInfo.GetTarget() == sharedTargetActionSelected.Value.TargetDestroyableInfo.GetTarget())
				{
					return TaskStatus.Success;
				}
			}

			return TaskStatus.Failure;
		}

		private void GetTargetActions()
		{
			TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			targetDestroyableSearch.SearchTarget(false);
			foreach (var targetDestroyableInfo in targetDestroyableSearch.GetTargets())
			{
				targetActions.Add(new TargetAction(skill, targetDestroyableInfo));
			}
		}
	}
}

/*
 * Skill action for collectable targets: it fails unless the skill's execute task implements
 * ITaskNodeSkillableSkillTargetCollectable, then adds the shared collectable info to that task and
 * runs it.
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
	public class ActionSkillTargetCollectable : ActionINodeControllableSkill
	{
		public SharedTargetAction sharedTargetAction;

		protected override bool IsFailure()
		{
			if (sharedTargetAction == null)
				return true;

			// Task repeats this cast and relies on this check having passed.
			ITaskNodeSkillableSkillTargetCollectable taskNodeExecute = skill.GetBehaviourTask().GetTaskExecute() as ITaskNodeSkillableSkillTargetCollectable;
			return taskNodeExecute == null;
		}

		protected override IEnumerator Task()
		{
			ITaskNodeSkillableSkillTargetCollectable task = skill.GetBehaviourTask().GetTaskExecute() as ITaskNodeSkillableSkillTargetCollectable;
			task.AddTargetInfo(sharedTargetAction.Value.TargetCollectableInfo);
			
			yield return BlackboxManager.Execute(task, this);
		}
	}
}

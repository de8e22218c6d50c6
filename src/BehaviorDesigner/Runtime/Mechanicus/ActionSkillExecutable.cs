/*
 * Skill action with no extra failure check: once the base guards pass, it runs the skill's own
 * execute task through the blackbox.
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
	public class ActionSkillExecutable : ActionINodeControllableSkill
	{
		protected override bool IsFailure()
		{
			return false;
		}

		protected override IEnumerator Task()
		{
			ITaskNodeSkillable task = skill.GetBehaviourTask().GetTaskExecute();
			yield return BlackboxManager.Execute(task, this);
		}
	}
}

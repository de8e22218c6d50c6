/*
 * Attack action that builds its task through the fire-attack prepare step: it searches, selects
 * the shared target and returns the prepared task for the skill.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Skill")]
	public class ActionSkillFireAttack : ActionSkillAttack
	{
		protected override ITaskNodeSkillableSkillAttack GetTask(ISkill iSkill)
		{
			TargetDestroyableInfo info = sharedTargetAction.Value.TargetDestroyableInfo;

			TaskSkillCtanFireAttackPrepare taskPrepare = new TaskSkillCtanFireAttackPrepare(nodeSkillable, skill);
			taskPrepare.Search();
			taskPrepare.SelectTarget(info.GetTarget());
			return taskPrepare.GetTask(iSkill);
		}
	}
}

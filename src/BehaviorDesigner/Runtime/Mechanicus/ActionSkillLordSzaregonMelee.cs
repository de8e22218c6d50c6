/*
 * Melee attack action that collects its own targets: it searches around the shared target using
 * the skill's default targeting info, excludes the attacker, and hands every target found to the
 * melee execute task.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Skill")]
	public class ActionSkillLordSzaregonMelee : ActionSkillAttack
	{
		protected override ITaskNodeSkillableSkillAttack GetTask(ISkill iSkill)
		{
			TargetDestroyableInfo info = sharedTargetAction.Value.TargetDestroyableInfo;

			TargetDestroyableSearch targetSearch = new TargetDestroyableSearch(nodeSkillable,
				skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			// The search looks toward the centre of the shared target, and the attacker is
			// excluded from the results.
			targetSearch.SetLookAt(info.GetTarget().GetCenterPosition());
			targetSearch.AddExcludedTarget(nodeSkillable as INodeDestroyable);
			targetSearch.SearchTarget(true);

			TaskSkillLordSzaregonMeleeExecute taskExecute = new TaskSkillLordSzaregonMeleeExecute(nodeSkillable, skill);
			taskExecute.SetSearch(targetSearch);
			// If the search finds nothing, the task receives no target info.
			foreach (TargetDestroyableInfo targetDestroyableInfo in targetSearch.GetTargets())
			{
				((ITaskNodeSkillableSkillTargetDestroyable)taskExecute).AddTargetInfo(targetDestroyableInfo);
			}

			return taskExecute;
		}
	}
}

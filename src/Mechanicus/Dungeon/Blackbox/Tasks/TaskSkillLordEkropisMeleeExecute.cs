/*
 * Single-target melee execute task whose constructors only forward to the base class, inheriting
 * all behaviour.
 */
using Mechanicus.Dungeon.Entities;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordEkropisMeleeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillLordEkropisMeleeExecute()
			: base()
		{
		}

		public TaskSkillLordEkropisMeleeExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}
	}
}

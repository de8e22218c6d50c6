/*
 * Single-target melee execute task; its constructors only forward to the base class.
 */
using Mechanicus.Dungeon.Entities;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordMhelobMeleeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillLordMhelobMeleeExecute()
			: base()
		{
		}

		public TaskSkillLordMhelobMeleeExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}
	}
}

/*
 * Single-target ranged execute task; its constructors only forward to the base class.
 */
using Mechanicus.Dungeon.Entities;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordMhelobRangeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillLordMhelobRangeExecute()
				: base()
		{
		}

		public TaskSkillLordMhelobRangeExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
				: base(nodeSkillable, skill)
		{
		}
	}
}

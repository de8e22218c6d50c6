/*
 * Single-target ranged prepare task; its constructors only forward to the base class.
 */
using Mechanicus.Dungeon.Entities;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordMhelobRangePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillLordMhelobRangePrepare()
				: base()
		{
		}

		public TaskSkillLordMhelobRangePrepare(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
				: base(nodeSkillable, skill)
		{
		}
	}
}

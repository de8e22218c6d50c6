/*
 * Single-target melee prepare task whose constructors only forward to the base class, inheriting
 * all behaviour.
 */
using Mechanicus.Dungeon.Entities;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordEkropisMeleePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillLordEkropisMeleePrepare()
				: base()
		{
		}

		public TaskSkillLordEkropisMeleePrepare(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
				: base(nodeSkillable, skill)
		{
		}
	}
}

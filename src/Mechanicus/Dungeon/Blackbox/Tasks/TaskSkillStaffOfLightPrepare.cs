/*
 * Single-target attack prepare task; its constructors only forward to the base class.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillStaffOfLightPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillStaffOfLightPrepare()
				: base()
		{
		}

		public TaskSkillStaffOfLightPrepare(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
				: base(nodeSkillable, skill)
		{
		}
	}
}

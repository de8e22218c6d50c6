/*
 * Single-target attack execute task; its constructors only forward to the base class.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillStaffOfLightExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillStaffOfLightExecute()
				: base()
		{
		}

		public TaskSkillStaffOfLightExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}
	}
}

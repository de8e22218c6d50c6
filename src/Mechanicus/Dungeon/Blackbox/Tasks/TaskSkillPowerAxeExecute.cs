/*
 * Power axe execute task; the single-target execute base does all the work and the constructors
 * only forward their arguments.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPowerAxeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillPowerAxeExecute()
		{
		}

		public TaskSkillPowerAxeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

/*
 * Macrostubber execute task that inherits single-target attack execution without overrides; its
 * constructors simply forward the caster and skill to the base.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMacrostubberExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillMacrostubberExecute()
		{
		}

		public TaskSkillMacrostubberExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

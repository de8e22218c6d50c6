/*
 * Prepare task for canticle-selecting skills. It adds nothing to its base; it only provides a
 * concrete type with both constructors.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public class TaskINodeSkillableSkillCanticleSelectPrepare : TaskINodeSkillableSkillPrepare {
		public TaskINodeSkillableSkillCanticleSelectPrepare ()
		{
		}

		public TaskINodeSkillableSkillCanticleSelectPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}
	}
}

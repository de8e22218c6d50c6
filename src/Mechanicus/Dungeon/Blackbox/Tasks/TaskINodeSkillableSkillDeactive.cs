/*
 * Abstract instant task for deactivating a skill: its Execute only runs RemoveBuffs, stripping the
 * skill's owner buffs from the node.
 */
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskINodeSkillableSkillDeactive : TaskINodeSkillableSkill, ITaskInstant {
        protected TaskINodeSkillableSkillDeactive(Entities.INodeSkillable nodeSkillable, Mechanicus.Dungeon.Data.Skills.ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute ()
		{
			yield return RemoveBuffs ();
		}
	}
}

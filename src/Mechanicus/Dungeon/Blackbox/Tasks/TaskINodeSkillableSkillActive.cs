/*
 * Abstract instant task for activating a skill: its Execute only runs ApplyBuffs, adding the
 * skill's owner buffs to the node.
 */
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskINodeSkillableSkillActive<T> : TaskINodeSkillableSkill, ITaskInstant {
		protected TaskINodeSkillableSkillActive (Entities.INodeSkillable nodeSkillable, Mechanicus.Dungeon.Data.Skills.ISkill skill) : base (nodeSkillable, skill) { }

		public override IEnumerator Execute ()
		{
			yield return ApplyBuffs ();
		}
	}
}

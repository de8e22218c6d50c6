/*
 * Execute task for a skill that selects canticles. SetCanticles must supply the list before
 * Execute runs. Execute first runs a canticle choice for the node, then the normal skill execution
 * unless the choice was cancelled. Both paths finish with an end task.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public class TaskINodeSkillableSkillCanticleSelectExecute : TaskINodeSkillableSkillExecute {
		List<Canticle> canticles;

		public TaskINodeSkillableSkillCanticleSelectExecute ()
		{
		}

		public TaskINodeSkillableSkillCanticleSelectExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}

		public void SetCanticles (List<Canticle> canticles)
		{
			this.canticles = canticles;
		}

		public override IEnumerator Execute ()
		{
			bool cancel = false;
			// OnEnd writes the result into cancel, which is read only after this yield. A node
			// that is not a NodeTechpriest is passed as null.
			yield return Execute (new TaskCanticleChoose(canticles).OnEnd((bool b) => cancel = b).SetTechpriest(item as NodeTechpriest));

			// On cancel the base execution is skipped, so no buffs, use record or cost apply.
			if (cancel) {
				yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
			}
			else {
				yield return base.Execute();
				yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
			}
        }
	}
}

/*
 * Plays the caster's special animation and waits for its orb event. It then revives every node the
 * search reports as reviveable, queuing a phase-shift VFX before each nested revive task. Finally
 * it clears the caster's pending trigger events and queues a three-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillResurrectionOrbExecute : TaskINodeSkillableSkillExecute
	{
		public TaskSkillResurrectionOrbExecute()
			: base()
		{
		}

		public TaskSkillResurrectionOrbExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();

			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Special_Ability, false));
			// Steps queued after this one wait until the animation fires its orb event.
			AppendStep(new StepWaitForNodeEvent(item.Get(),NodeConfig.EVENT.VFX_Orb));
			
			// Copying into a new list fixes the set of nodes before any revive runs.
			List<INodeDestroyable> nodes = new List<INodeDestroyable>(SearchINodeDestroyableFactory.GetAllReviveable());
			foreach (INodeDestroyable nodeReviveable in nodes)
			{
				AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().phaseShifting, nodeReviveable.GetCenterPosition()));
				yield return Execute(new TaskINodeDestroyableRevive(nodeReviveable));
			}

			// Cleans the caster's trigger events once all revives have been queued.
			AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

			AppendStep(new StepWait(3f));
		}
	}
}

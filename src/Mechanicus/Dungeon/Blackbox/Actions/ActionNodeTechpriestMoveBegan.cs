/*
 * Starts the techpriest walk: after the base move steps it plays the Walk trigger. For a
 * techpriest with mechalegs, it also starts one of two FMOD move instances.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestMoveBegan : ActionINodeSkillableMoveBegan
	{
		private NodeTechpriest nodeTechpriest;
		
		public ActionNodeTechpriestMoveBegan (NodeTechpriest nodeSkillable) : base (nodeSkillable)
		{ 
			nodeTechpriest = nodeSkillable;
		}
		
		public override void ManageSteps()
		{
			base.ManageSteps();
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk));
			
			if (!nodeTechpriest.HasMechalegs()) {
				return;
			}
			
			// The flag stored on the node makes the two instances alternate on each move: event 1,
			// then event 2, then event 1 again.
			if (!nodeTechpriest.isFirstSfxMechalegsMoveEvent) {
				AppendStep(new StepFmodEventInstanceStart(nodeTechpriest.sfxMechalegsMoveEvent1));
				nodeTechpriest.isFirstSfxMechalegsMoveEvent = true;
			} else {
				AppendStep(new StepFmodEventInstanceStart(nodeTechpriest.sfxMechalegsMoveEvent2));
				nodeTechpriest.isFirstSfxMechalegsMoveEvent = false;
			}
		}
	}
}

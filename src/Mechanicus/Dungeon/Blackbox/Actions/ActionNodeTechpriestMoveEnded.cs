/*
 * Ends the techpriest walk with the Walk_End trigger. With mechalegs, it also stops both mechaleg
 * move instances, passing 0.2 to each stop.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestMoveEnded : ActionINodeSkillableMoveEnded
	{
		private NodeTechpriest nodeTechpriest;
		
		public ActionNodeTechpriestMoveEnded (NodeTechpriest nodeSkillable) : base (nodeSkillable)
		{ 
			nodeTechpriest = nodeSkillable;
		}
		
		public override void ManageSteps()
		{
			base.ManageSteps();
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End));
			
			if (!nodeTechpriest.HasMechalegs()) {
				return;
			}
			
			// Both instances are stopped because MoveBegan may have started either one.
			AppendStep(new StepFmodEventInstanceStop(nodeTechpriest.sfxMechalegsMoveEvent1, 0.2f));
			AppendStep(new StepFmodEventInstanceStop(nodeTechpriest.sfxMechalegsMoveEvent2, 0.2f));
		}
	}
}

/*
 * Adds the warrior's Walk_End animation trigger to the steps that the base skillable move-end
 * action queues.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronWarriorMoveEnded : ActionINodeSkillableMoveEnded
  {
    public ActionNodeNecronWarriorMoveEnded(NodeNecronWarrior nodeSkillable) : base((INodeSkillable) nodeSkillable) {}

    public override void ManageSteps()
    {
      // Base steps are appended first, so the Walk_End trigger lands after them on the timeline.
      base.ManageSteps();
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk_End, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

/*
 * Adds the warrior's Walk animation trigger to the steps that the base skillable move-start action
 * queues.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronWarriorMoveBegan : ActionINodeSkillableMoveBegan
  {
    public ActionNodeNecronWarriorMoveBegan(NodeNecronWarrior nodeSkillable) : base((INodeSkillable) nodeSkillable) {}

    public override void ManageSteps()
    {
      // Base steps are appended first, so the Walk trigger lands after them on the timeline.
      base.ManageSteps();
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

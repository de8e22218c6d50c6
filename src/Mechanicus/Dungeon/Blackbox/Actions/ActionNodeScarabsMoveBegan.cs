/*
 * Adds scarab-specific steps to the base move-start action: the movement sound, then the Walk
 * animation trigger.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabsMoveBegan : ActionINodeSkillableMoveBegan
  {
    public ActionNodeScarabsMoveBegan(NodeScarabs nodeSkillable) : base((INodeSkillable) nodeSkillable) {}

    public override void ManageSteps()
    {
      // Base steps come first. The sound is queued before the Walk trigger, so both follow the
      // base steps in that order.
      base.ManageSteps();
      this.AppendStep((ITimelineable) new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Scarab/M_SFX_Deplacement_Scarabs", this.item.Get().gameObject, 0.0f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

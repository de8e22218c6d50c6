/*
 * Extends the skillable weapon-disable action with a warrior-specific step that is queued after
 * the base steps.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronWarriorWeaponDisable : ActionINodeSkillableWeaponDisable
  {
    /// <summary>
    /// Typed reference kept because the warrior step needs the concrete NodeNecronWarrior rather
    /// than the INodeSkillable passed to the base constructor.
    /// </summary>
    private NodeNecronWarrior node;
    
    public ActionNodeNecronWarriorWeaponDisable(NodeNecronWarrior nodeSkillable) : base((INodeSkillable)nodeSkillable)
    {
        this.node = nodeSkillable;
    }

    public override void ManageSteps()
    {
      base.ManageSteps();
      this.AppendStep((ITimelineable) new StepNodeNecronWarriorWeaponDisable(node), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

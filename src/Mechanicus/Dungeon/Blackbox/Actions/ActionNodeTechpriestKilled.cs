/*
 * Killing a tech-priest node keeps the base killed game effects. After the base killed steps, it
 * appends a death animation trigger step and then a HUD unselect step.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeTechpriestKilled : ActionINodeDestroyableKilled
  {
    public ActionNodeTechpriestKilled(NodeTechpriest nodeDestroyable) : base(nodeDestroyable)
    { }

    public override void ManageSteps()
    {
      base.ManageSteps();

      AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Death, false));
      AppendStep(new StepHUDINodeUnSelect(item));
    }
  }
}

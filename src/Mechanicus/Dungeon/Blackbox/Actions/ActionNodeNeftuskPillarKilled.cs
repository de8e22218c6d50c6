/*
 * Defines the disintegrate and killed actions for NodeNeftuskPillar nodes. Disintegration applies
 * no effects and queues just the pillar destroy step. The killed action keeps the base game
 * effects. It adds the pillar destroy step and a HUD unselect after the base killed steps, and
 * returns false from SetWalkable.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNeftuskPillarDisintegrate : ActionINodeDestroyableDisintegrate
  {
    private NodeNeftuskPillar nodeNeftuskPillar;
    public ActionNodeNeftuskPillarDisintegrate(NodeNeftuskPillar nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNeftuskPillar = nodeDestroyable;
    }

    public override void ManageGameEffects() { }

    public override void ManageSteps()
    {
      // base.ManageSteps is not called, so this single step makes up the whole disintegration.
      AppendStep(new StepNodeNeftuskPillarDestroy(nodeNeftuskPillar));
    }
  }

  public class ActionNodeNeftuskPillarKilled : ActionINodeDestroyableKilled
  {
    private NodeNeftuskPillar nodeNeftuskPillar;

    public ActionNodeNeftuskPillarKilled(NodeNeftuskPillar nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNeftuskPillar = nodeDestroyable;
    }

    public override void ManageSteps()
    {
      // Base killed steps are queued before the destroy and unselect steps.
      base.ManageSteps();

      AppendStep(new StepNodeNeftuskPillarDestroy(nodeNeftuskPillar));
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    protected override bool SetWalkable()
    {
      // Overrides the base hook with a fixed false for pillars.
      return false;
    }
  }
}

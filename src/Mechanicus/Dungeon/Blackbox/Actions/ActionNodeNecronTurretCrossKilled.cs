/*
 * Defines the disintegrate and killed actions for NodeNecronTurretCross nodes. Disintegration
 * applies no effects and queues only the turret's destroy step. The killed action does not
 * override ManageGameEffects, so the base killed effects apply. It appends the destroy step and a
 * HUD unselect after the base killed steps, and SetWalkable returns false.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronTurretCrossDisintegrate : ActionINodeDestroyableDisintegrate
  {
    private NodeNecronTurretCross nodeNecronTurretCross;
    public ActionNodeNecronTurretCrossDisintegrate(NodeNecronTurretCross nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronTurretCross = nodeDestroyable;
    }

    public override void ManageGameEffects() { }

    public override void ManageSteps()
    {
      // base.ManageSteps is skipped, so this destroy step is the only step queued.
      AppendStep(new StepNodeNecronTurretCrossDestroy(nodeNecronTurretCross));
    }
  }

  public class ActionNodeNecronTurretCrossKilled : ActionINodeDestroyableKilled
  {
    private NodeNecronTurretCross nodeNecronTurretCross;

    public ActionNodeNecronTurretCrossKilled(NodeNecronTurretCross nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronTurretCross = nodeDestroyable;
    }

    public override void ManageSteps()
    {
      // Base killed steps come first, and the destroy and unselect steps follow in that order.
      base.ManageSteps();

      AppendStep(new StepNodeNecronTurretCrossDestroy(nodeNecronTurretCross));
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    /// <summary>
    /// Overrides the base hook with a fixed false for this turret.
    /// </summary>
    protected override bool SetWalkable()
    {
      return false;
    }
  }
}

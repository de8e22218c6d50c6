/*
 * Defines the disintegrate and killed actions for NodeNecronTurret nodes. Disintegration applies
 * no effects and queues only the turret destroy step. The killed action inherits the base game
 * effects unchanged. It appends the destroy step and a HUD unselect after the base killed steps,
 * and answers false from SetWalkable.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronTurretDisintegrate : ActionINodeDestroyableDisintegrate
  {
    private NodeNecronTurret nodeNecronTurret;
    public ActionNodeNecronTurretDisintegrate(NodeNecronTurret nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronTurret = nodeDestroyable;
    }

    public override void ManageGameEffects() { }

    public override void ManageSteps()
    {
      // No base.ManageSteps call, so only this step is queued.
      AppendStep(new StepNodeNecronTurretDestroy(nodeNecronTurret));
    }
  }

  public class ActionNodeNecronTurretKilled : ActionINodeDestroyableKilled
  {
    private NodeNecronTurret nodeNecronTurret;

    public ActionNodeNecronTurretKilled(NodeNecronTurret nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronTurret = nodeDestroyable;
    }

    public override void ManageSteps()
    {
      // Base steps are queued first, so the destroy and unselect steps run after them.
      base.ManageSteps();

      AppendStep(new StepNodeNecronTurretDestroy(nodeNecronTurret));
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    protected override bool SetWalkable()
    {
      // Overrides the base hook with a fixed false.
      return false;
    }
  }
}

/*
 * Defines three actions for Necron prop nodes. Disintegrate overrides both base hooks, so it
 * applies no effects and queues only the prop-destroy step. Killed keeps the base killed effects
 * and steps, then records the prop as destroyed in the battle, queues the destroy step and a HUD
 * unselect, and returns false from SetWalkable. Scan applies a scan effect and queues its matching
 * step.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronPropsDisintegrate : ActionINodeDestroyableDisintegrate
  {
    private NodeNecronProps nodeNecronProps;
    public ActionNodeNecronPropsDisintegrate(NodeNecronProps nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronProps = nodeDestroyable;
    }

    public override void ManageGameEffects() { }

    public override void ManageSteps()
    {
      // base.ManageSteps is not called, so this is the only step queued for a disintegration.
      AppendStep(new StepNodeNecronPropsDestroy(nodeNecronProps));
    }
  }

  public class ActionNodeNecronPropsKilled : ActionINodeDestroyableKilled
  {
    private NodeNecronProps nodeNecronProps;

    public ActionNodeNecronPropsKilled(NodeNecronProps nodeDestroyable) : base(nodeDestroyable)
    {
      this.nodeNecronProps = nodeDestroyable;
    }

    public override void ManageGameEffects()
    {
      // Base effects are applied first, and the destroyed-prop record is added after them.
      base.ManageGameEffects();
      Apply(new GameEffectBattleDestroyedNecronPropsAdd(nodeNecronProps));
    }

    public override void ManageSteps()
    {
      // Base steps go first, so the destroy and unselect steps play after them.
      base.ManageSteps();

      AppendStep(new StepNodeNecronPropsDestroy(nodeNecronProps));
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    /// <summary>
    /// Overrides the base hook with a fixed false for props.
    /// </summary>
    protected override bool SetWalkable()
    {
      return false;
    }
  }

  public class ActionNodeNecronPropsScan : ActionItem<NodeNecronProps>
  {
    public ActionNodeNecronPropsScan(NodeNecronProps nodeNecronProps) : base(nodeNecronProps) { }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronPropsScan(item));
    }

    public override void ManageSteps()
    {
      AppendStep(new StepNodeNecronPropsScan(item));
    }
  }
}

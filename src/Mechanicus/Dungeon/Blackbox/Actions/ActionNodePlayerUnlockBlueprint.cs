/*
 * Unlocks a blueprint for the player through one game effect carrying the player and the
 * blueprint.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodePlayerUnlockBlueprint : ActionItem<NodePlayer>
  {
    private readonly Blueprint blueprint;

    public ActionNodePlayerUnlockBlueprint(NodePlayer nodePlayer, Blueprint blueprint) : base(nodePlayer) => this.blueprint = blueprint;

    public override void ManageGameEffects() => this.Apply((IGameEffect) new GameEffectNodePlayerUnlockBlueprint(this.item, this.blueprint));

    /// <summary>
    /// Empty, so this action adds nothing to the timeline for the unlock.
    /// </summary>
    public override void ManageSteps() {}
  }
}

/*
 * Records a buffable node as the player's flayed ones target by applying a single game effect;
 * nothing is queued on the timeline.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using UnityEngine.Events;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodePlayerFlayedOnesTargetSet : ActionItem<NodePlayer>
  {
      private INodeBuffable nodeBuffable;
    public ActionNodePlayerFlayedOnesTargetSet(
      NodePlayer nodePlayer,
      INodeBuffable nodeBuffable)
      : base(nodePlayer) {
        this.nodeBuffable = nodeBuffable;
    }

    /// <summary>
    /// The player and the node given at construction are handed to the effect as they are.
    /// </summary>
    public override void ManageGameEffects() => this.Apply((IGameEffect) new GameEffectNodePlayerFlayedOnesTargetSet(this.item, this.nodeBuffable));

    public override void ManageSteps() {}
  }
}

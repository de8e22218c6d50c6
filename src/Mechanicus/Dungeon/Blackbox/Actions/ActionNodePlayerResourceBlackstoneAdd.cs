/*
 * Adds blackstone to the player. The data change is one game effect carrying the value. The UI
 * animation is placed either from a scene transform or from a viewport position, depending on
 * which constructor built the action.
 */
using ZenveVik.AssetLibrary;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodePlayerResourceBlackstoneAdd : ActionItem<NodePlayer>
  {
    private readonly int value;
    private Vector3 viewportPosition;
    private readonly bool showVfx;
    /// <summary>
    /// Set only by the Transform constructor and left null by the other one; ManageSteps uses this
    /// to choose which UI step to queue.
    /// </summary>
    private Transform transform;

    public ActionNodePlayerResourceBlackstoneAdd(NodePlayer nodePlayer, int value, Vector3 viewportPosition, bool showVfx) : base(nodePlayer)
    {
      this.value = value;
      this.viewportPosition = viewportPosition;
      this.showVfx = showVfx;
    }

    public ActionNodePlayerResourceBlackstoneAdd(NodePlayer nodePlayer, int value, Transform transform, bool showVfx) : base(nodePlayer)
    {
      this.value = value;
      this.transform = transform;
      this.showVfx = showVfx;
    }

    public override void ManageGameEffects() => this.Apply((IGameEffect) new GameEffectNodePlayerResourceDataAdd(this.item, this.value));

    public override void ManageSteps()
    {
      // When a transform was given, the UI step anchors to it and the viewportPosition field is
      // not read.
      if (this.transform != null)
      {
        this.AppendStep((ITimelineable) new StepUIResourceBlackstoneAdd(this.transform, this.value, this.showVfx), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
        return;
      }

      // Reached for the viewport constructor, which leaves transform null.
      this.AppendStep((ITimelineable) new StepUIResourceBlackstoneAdd(this.viewportPosition, this.value, this.showVfx), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

/*
 * Gives the player tactical points as a game effect and shows the gain with a cognition UI step.
 * Both use the same amount.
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
  public class ActionNodePlayerTacticalPointGain : ActionItem<NodePlayer>
  {
    private readonly int tacticalPoint;

    public ActionNodePlayerTacticalPointGain(NodePlayer nodePlayer, int tacticalPoint) : base(nodePlayer)
    {
      this.tacticalPoint = tacticalPoint;

      // For a Mechanicus player the amount is clamped to 0..GetEmptyCognition(); for example, a
      // gain of 5 with GetEmptyCognition() returning 3 becomes 3. Other players keep the raw
      // value, negatives included.
      if (item.IsMechanicus())
      {
        this.tacticalPoint = Mathf.Clamp(tacticalPoint, 0, Helpers.SearchNodePlayerConstraints.GetEmptyCognition());
      }
    }

    public override void ManageGameEffects() => this.Apply((IGameEffect) new GameEffectNodePlayerTacticalPointAdd(this.item, this.tacticalPoint));

    public override void ManageSteps() => this.AppendStep((ITimelineable) new StepUICognitionPointsGain(this.item, this.tacticalPoint), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
  }
}

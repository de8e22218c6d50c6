/*
 * Spends the player's tactical points as a game effect. The steps can play a cognition VFX at the
 * spender's center before the UI spend animation.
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
  public class ActionNodePlayerTacticalPointSpend : ActionItem<NodePlayer>
  {
    private readonly int tacticalPoint;
    private INode spender;
    private bool displayVfx;

    public ActionNodePlayerTacticalPointSpend(
      NodePlayer nodePlayer,
      INode spender,
      int tacticalPoint,
      bool displayVfx = true) : base(nodePlayer)
    {
      this.spender = spender;
      this.tacticalPoint = tacticalPoint;
      this.displayVfx = displayVfx;
    }

    public override void ManageGameEffects() => this.Apply((IGameEffect) new GameEffectNodePlayerTacticalPointSpend(this.item, this.tacticalPoint));

    public override void ManageSteps() {
      // The VFX needs both a spender to place it and displayVfx set. With a null spender only the
      // UI step is queued.
      if (spender != null && displayVfx) {
        this.AppendStep((ITimelineable) new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionUse, this.spender.GetCenterPosition()), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      }
      this.AppendStep((ITimelineable) new StepUICognitionPointsSpend(this.item, this.tacticalPoint), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }
  }
}

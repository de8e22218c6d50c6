/*
 * Scarab heal played as an attack action. It queues the scarab movement sound and the Repair
 * animation. It never waits for or relays hit events, so this action sends no events to the
 * target.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabsHeal : ActionINodeAttack
  {
    public ActionNodeScarabsHeal() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      // Reuses the same movement sound event that the scarab move-start action plays.
      this.AppendStep((ITimelineable) new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Scarab/M_SFX_Deplacement_Scarabs", this.item.Get().gameObject, 0.0f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Repair, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }

    public override void EndAttack() {}
  }
}

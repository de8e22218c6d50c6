/*
 * Base for a turret attack whose four subclasses differ only in the VFX point name they return.
 * Attack first turns the turret toward the target point. It then fires an instant gauss flayer
 * shot from GetVfxPoint that signals Attack_Hit and Attack_Hit_End.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public abstract class ActionNodeNecronTurretCrossAttack : ActionINodeAttack
  {
    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      // Queued before the shot, so on the timeline the turret turns toward the target before
      // firing; 10f and Ease.InSine go to the look-at step as given.
      this.AppendStep((ITimelineable) new StepINodeLookAt(this.item, targetDestroyableInfo.GetTargetPoint(), 10f, Ease.InSine), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.SingleShotInstant<VFXGaussFlayerContainer>(targetDestroyableInfo, destination, AssetLibrary.Get<VFXLibrary>().gaussFlayerAttack, new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit), new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit_End), this.GetVfxPoint());
    }

    public override void EndAttack() {}

    protected abstract string GetVfxPoint();
  }
}

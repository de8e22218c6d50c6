/*
 * Ranged gauss flayer attack that hands the whole sequence to the base SingleShot helper. It
 * passes the range-attack triggers, the VFX_Attack_Range event, the gauss flayer effect, the hit
 * and hit-end events and the POINT_VFX_GAUSSFLAYER point.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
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
  public class ActionNodeNecronWarriorAttackGaussFlayer : ActionINodeAttack
  {
    public ActionNodeNecronWarriorAttackGaussFlayer() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      // hitInfo is not passed on; SingleShot receives only the target info and the destination.
      this.SingleShot<VFXGaussFlayerContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().gaussFlayerAttack, new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit), new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit_End), "POINT_VFX_GAUSSFLAYER", NodeConfig.TRIGGER.Attack_Range_End);
    }

    public override void EndAttack() {}
  }
}

/*
 * Overload variant of the gauss flayer attack. Its Attack makes the same SingleShot call, with the
 * same arguments, as ActionNodeNecronWarriorAttackGaussFlayer, so both classes queue an identical
 * range-attack sequence.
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
  public class ActionNodeNecronWarriorAttackGaussFlayerOverload : ActionINodeAttack
  {
    public ActionNodeNecronWarriorAttackGaussFlayerOverload() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      // Arguments in order are the Attack_Range trigger, the VFX_Attack_Range event, the effect,
      // the hit and hit-end events, the point name and the Attack_Range_End trigger.
      this.SingleShot<VFXGaussFlayerContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().gaussFlayerAttack, new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit), new NodeConfig.EVENT?(NodeConfig.EVENT.Attack_Hit_End), "POINT_VFX_GAUSSFLAYER", NodeConfig.TRIGGER.Attack_Range_End);
    }

    public override void EndAttack() {}
  }
}

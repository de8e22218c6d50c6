/*
 * Scripts a melee attack as a chain of timeline steps. It plays the melee animation and waits for
 * the attacker's Attack_Hit animation event. On a hit it also shows an impact and shakes the
 * camera. It then forwards Attack_Hit and Attack_Hit_End to the target, each one after the
 * attacker's own event. The sound and impact appear only when the hit info reports a hit.
 */
using ZenveVik.AssetLibrary;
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
  public class ActionNodeNecronVargardMelee : ActionINodeAttack
  {
    public ActionNodeNecronVargardMelee() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      // Queued right after the animation trigger and before the wait for Attack_Hit, so the sound
      // starts with the swing rather than at the impact.
      if (hitInfo.HasHit())
        this.AppendStep((ITimelineable) new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_Vargard", this.item.Get().gameObject, 0.0f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      if (hitInfo.HasHit())
      {
        Vector3 position = targetDestroyableInfo.GetTargetPoint();
        // The impact spot defaults to the target point, and an explicit destination replaces it
        // when one is given.
        Vector3? nullable = destination;
        if (nullable.HasValue)
          position = nullable.Value;
        this.AppendStep((ITimelineable) new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactNecronMelee, position), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
        this.AppendStep((ITimelineable) new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      }
      // Relayed to the target on hit and miss alike, and only after the attacker's own Attack_Hit
      // has fired; Attack_Hit_End follows the same wait-then-relay order.
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }

    public override void EndAttack() {}
  }
}

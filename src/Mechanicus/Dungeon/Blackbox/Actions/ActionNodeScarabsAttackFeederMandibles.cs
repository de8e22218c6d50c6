/*
 * Scarab melee attack that picks its sound from the hit result, a hit sound or a dodge sound.
 * After a 0.2 wait it plays the melee animation. It then relays the attacker's Attack_Hit and
 * Attack_Hit_End events to the target. Only the sound depends on the hit; the animation and the
 * relays are the same on a hit and a miss.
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
  public class ActionNodeScarabsAttackFeederMandibles : ActionINodeAttack
  {
    public ActionNodeScarabsAttackFeederMandibles() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      // Exactly one of the two sounds is queued per attack, and each is attached to the attacker's
      // game object.
      if (hitInfo.HasHit())
      {
        this.AppendStep((ITimelineable) new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Scarab/M_SFX_Attack_Scarabs", this.item.Get().gameObject, 0.0f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      }
      else
      {
        this.AppendStep((ITimelineable) new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Scarab/M_SFX_Attack_DODGE_Scarabs", this.item.Get().gameObject, 0.0f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      }
      // The sound is queued before this wait and the animation trigger, so it starts 0.2 ahead of
      // the swing.
      this.AppendStep((ITimelineable) new StepWait(0.2f), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      // Passed to the target only after the attacker's own Attack_Hit has fired, and before the
      // Attack_Hit_End pair.
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }

    public override void EndAttack() {}
  }
}

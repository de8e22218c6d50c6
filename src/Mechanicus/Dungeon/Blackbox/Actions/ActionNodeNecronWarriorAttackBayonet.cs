/*
 * Melee bayonet attack with no sound or impact effect. It triggers the melee animation, then
 * mirrors the attacker's Attack_Hit and Attack_Hit_End animation events onto the target, each
 * relayed after the attacker fires it. The hit info is not read, so a hit and a miss play the same
 * steps.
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
  public class ActionNodeNecronWarriorAttackBayonet : ActionINodeAttack
  {
    public ActionNodeNecronWarriorAttackBayonet() {}

    public override void BeginAttack() {}

    public override void Attack(
      TargetDestroyableInfo targetDestroyableInfo,
      Vector3? destination,
      IHitInfo hitInfo)
    {
      this.AppendStep((ITimelineable) new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Attack_Melee, true), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      // Each wait-then-trigger pair keeps the target's events behind the attacker's, and
      // Attack_Hit is always passed on before Attack_Hit_End.
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepWaitForNodeEvent(this.item.Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      this.AppendStep((ITimelineable) new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
    }

    public override void EndAttack() {}
  }
}

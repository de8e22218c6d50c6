/*
 * Level-three axe melee attack built entirely from appended timeline steps. It plays the melee
 * animation and waits for the attacker's hit event. On a hit it adds the impactLvl3 VFX and a
 * camera shake, then forwards the hit and hit-end events to the target.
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
    public class ActionNodeTechpriestAttackAxeLvl3 : ActionINodeAttack
    {
        public ActionNodeTechpriestAttackAxeLvl3()
        { }

        public override void BeginAttack()
        { }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Each step goes onto the timeline in the order appended, using the layer from
            // parameters, so each wait holds back the steps after it.
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            // hitInfo must not be null. On a miss, no VFX or shake is added, but the target still
            // receives both events below.
            if (hitInfo.HasHit())
            {
                Vector3 point = targetDestroyableInfo.GetTargetPoint();
                // A supplied destination replaces the target point. For example, with target point
                // (0,1,0) and destination (2,1,0), the VFX plays at (2,1,0).
                if(destination.HasValue) point = destination.Value;

                AppendStep(new StepVFXPlay<VFX>(
                    AssetLibrary.Get<VFXLibrary>().impactLvl3,
                    point
                ));

                AppendStep(
                    new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f)
                );
            }
            // This is sent whether or not the attack hit, so the target's event handling runs on
            // every attack.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }        

        public override void EndAttack()
        { }
    }
}

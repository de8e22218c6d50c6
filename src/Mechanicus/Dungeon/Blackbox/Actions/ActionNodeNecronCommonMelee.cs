/*
 * Queues a Necron melee strike with no sound step. It triggers the melee animation and waits for
 * the attacker's Attack_Hit event. On a hit, it plays the shared Necron melee impact and shakes
 * the camera. It then relays Attack_Hit and, after the attacker's own Attack_Hit_End,
 * Attack_Hit_End to the target.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCommonMelee : ActionINodeAttack
    {
        public  ActionNodeNecronCommonMelee()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            
            // Hit or miss is read once while the steps are built, and a miss skips only the impact
            // effects.
            if (hitInfo.HasHit())
            {
                // A non-null destination replaces the target's point; for example, a destination
                // of (0,0,6) places the impact there.
                Vector3 p = targetDestroyableInfo.GetTargetPoint();
        
                if(destination != null)
                {
                    p = destination.Value;
                }
            
                AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().impactNecronMelee, p));
                AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }
            
            // This is relayed even on a miss, so the target always receives both events.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }
        
        public override void EndAttack()
        {
        }
    }
}

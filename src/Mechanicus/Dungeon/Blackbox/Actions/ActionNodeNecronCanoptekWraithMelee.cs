/*
 * Queues the Canoptek Wraith melee strike as ordered steps. First come the melee animation trigger
 * and, on a hit, an attached swing sound, followed by a wait for the attacker's Attack_Hit event.
 * On a hit, an impact VFX and a camera shake follow. Attack_Hit is then relayed to the target, and
 * Attack_Hit_End is relayed only after the attacker raises its own. The hit check is made while
 * the steps are built.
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
    public class ActionNodeNecronCanoptekWraithMelee : ActionINodeAttack
    {
        public  ActionNodeNecronCanoptekWraithMelee()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));
            
            // The sound step is queued ahead of the Attack_Hit wait, and a miss queues no sound.
            if (hitInfo.HasHit())
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_CaC_NECRON/M_AttaqueN_CaC_CanoptekWraith", item.Get().gameObject));
            }
            
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            
            if (hitInfo.HasHit())
            {
                // The target's point is used unless a destination is given; for example, a
                // destination of (4,0,2) places the impact there.
                Vector3 p = targetDestroyableInfo.GetTargetPoint();
        
                if(destination != null)
                {
                    p = destination.Value;
                }
            
                AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().impactNecronMelee, p));
                AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            // This is relayed to the target even on a miss, so the target's handling runs either
            // way.
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }
    
        public override void EndAttack()
        {
        }
    }
}

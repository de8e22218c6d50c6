using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node skitarii ranger attack power sword.
    /// </summary>
    public class ActionNodeSkitariiRangerAttackPowerSword : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiRangerAttackPowerSword"/> class.
        /// </summary>
        public ActionNodeSkitariiRangerAttackPowerSword() { }

        /// <summary>
        /// Begins the attack.
        /// </summary>
        public override void BeginAttack()
        {
        }

        /// <summary>
        /// Attack.
        /// </summary>
        /// <param name="targetDestroyableInfo"><c>TargetDestroyableInfo</c> object</param>
        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            //animation attack
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));

            // Holds the queue until the swing reaches its hit frame, so the effect, shake and
            // target reaction all line up with the blade.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            // The impact effect and camera shake happen only on a hit, and a non-null destination
            // overrides the target point.
            if (hitInfo.HasHit())
            {
                //impact VFX
                Vector3 position = targetDestroyableInfo.GetTargetPoint();
                if (destination != null)
                {
                    position = destination.Value;
                }
                AppendStep(new StepVFXPlay<Vfxs.VFX>(AssetLibrary.Get<VFXLibrary>().powerSwordAttack, position));

                //camera shake impact
                AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.3f));
            }

            //tell target that it has been hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));

            // The target's hit-end event is held back until the attacker's animation says the hit
            // is over.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));

            //tell target that it is no longer hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        /// <summary>
        /// Ends the attack.
        /// </summary>
        public override void EndAttack()
        {
        }
    }
}

using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node servitor attack arm vice.
    /// </summary>
    public class ActionNodeServitorAttackArmVice : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeServitorAttackArmVice"/> class.
        /// </summary>
        public ActionNodeServitorAttackArmVice() { }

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

            // Holds the queue until the attacker's animation reaches its hit frame, so the impact
            // effect and the target's reaction line up with the strike.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

            //level 1 impact vfx
            if (hitInfo.HasHit())
            {
                // The impact point defaults to the target point, and a non-null destination
                // overrides it.
                Vector3 position = targetDestroyableInfo.GetTargetPoint();
                if (destination != null)
                {
                    position = destination.Value;
                }
                // The effect is queued only on a hit, but the target below is told it was hit
                // either way.
                AppendStep(new StepVFXPlay<Vfxs.VFX>(AssetLibrary.Get<VFXLibrary>().impactLvl1, position));
            }

            //tell target that it has been hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));

            // Only once the attacker's animation signals the end of the hit is the target told
            // that the hit is over.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));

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

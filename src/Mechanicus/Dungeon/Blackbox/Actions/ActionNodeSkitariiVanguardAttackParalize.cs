using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using UnityEngine;

using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node skitarii vanguard attack Paralize.
    /// </summary>
    public class ActionNodeSkitariiVanguardAttackParalize : ActionINodeAttack
    {
        /// <summary>
        /// Contructor of the <see cref="ActionNodeSkitariiVanguardAttackParalize"/> class.
        /// </summary>
        public ActionNodeSkitariiVanguardAttackParalize() { }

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
        /// <param name="destination">Where laser will hit, may be null for melee</param>
        /// <param name="hitInfo">Hit information</param>
        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            //animation attack
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Melee, true));

            // Waits for the attacker's hit frame, so the electric effect and the target reaction
            // line up with the strike.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
            if (hitInfo.HasHit())
            {
                //impact VFX
                Vector3 position = targetDestroyableInfo.GetTargetPoint();
                // A non-null destination overrides the target point as the place where the
                // electric damage effect plays.
                if (destination != null)
                {
                    position = destination.Value;
                }
                // Queued only on a hit, whereas the target hit event and both sounds below are
                // queued on a miss too.
                AppendStep(new StepVFXPlay<Vfxs.VFX>(AssetLibrary.Get<VFXLibrary>().electricDamage, position));
            }

            //tell target that it has been hit
            AppendStep(new StepNodeTriggerEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit));

            // Both paralyse sounds are queued after the target is told it was hit, and they are
            // attached to the attacker's object so they follow it.
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_TASERgoad_PARALISE_TIR", item.Get().gameObject));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_TASERgoad_PARALISE_TIR_REVERB_2d", item.Get().gameObject));

            // Hit end is passed to the target only after the attacker's animation raises its own
            // hit-end event.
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

/*
 * Builds a phosphor blaster volley as a chain of appended steps. BeginAttack plays the attack
 * animation, waits for the node's attack event, fires two attached sounds and then sends a barrel
 * flash toward the centre of all targets. Each Attack call adds one projectile from the slot's
 * muzzle point, either to a target (with hit events) or to a bare point. EndAttack appends the end
 * animation trigger.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeTechpriestAttackPhosphorBlaster : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackPhosphorBlaster() : base() { }

        public override void BeginAttack()
        {            
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));

            AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));

            // The barrel flash aims at the mean of all target points. For example, targets at
            // (0,0,0) and (2,0,4) give (1,0,2). LINQ Average throws on an empty sequence, so at
            // least one target is required here.
            List<Vector3> list = new List<Vector3>();
            foreach (var target in targetInfos)
            {
                list.Add(target.GetTargetPoint());
            }
            Vector3 vector = new Vector3(
                list.Average(x => x.x),
                list.Average(x => x.y),
                list.Average(x => x.z));

            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphorBLASTER_TIR", item.Get().gameObject));

            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_PhosphorBLASTER_TIR_REVERB_2d", item.Get().gameObject));

            // A 0.1 s gap follows the sounds before the barrel flash, which uses the item at both
            // ends and runs from the muzzle point to the centroid.
            AppendStep(new StepWait(0.1f));
            AppendStep(new StepVFXProjectileContainerPlay<VFXPhosphorBlasterBarrelContainer>(
                AssetLibrary.Get<VFXLibrary>().phosphorBlasterBarrelAttack,
                item,
                item)
                .SetPosition(item.GetPoint(GetPoint()), vector));
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // Each target gets its own projectile from the muzzle point to GetDestination,
            // carrying the hit and hit-end event names so the target can react.
            var a = new StepVFXProjectileContainerPlay<VFXPhosphorBlasterContainer>(
                AssetLibrary.Get<VFXLibrary>().phosphorBlasterAttack,
                targetDestroyableInfo.GetTarget(),
                targetDestroyableInfo.GetTarget(),
                NodeConfig.EVENT.Attack_Hit.ToString(),
                NodeConfig.EVENT.Attack_Hit_End.ToString())
                .SetPosition(item.GetPoint(GetPoint()), GetDestination(targetDestroyableInfo, destination));
            // The projectile's VFX is changed before the step is appended.
            a.GetVfx().SetOnFloor();

            AppendStep(a);
        }

        /// <summary>
        /// This overload has no target, so the projectile gets only its asset and no hit events,
        /// and it flies from the muzzle to the given point.
        /// </summary>
        public override void Attack(Vector3 destination)
        {
            AppendStep(new StepVFXProjectileContainerPlay<VFXPhosphorBlasterContainer>(
                AssetLibrary.Get<VFXLibrary>().phosphorBlasterAttack)
                .SetPosition(item.GetPoint(GetPoint()), destination));
        }

        public override void EndAttack()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
        }

        private string GetPoint()
        {
            switch (slot)
            {
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_PHOSPHOR_BLASTER_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_PHOSPHOR_BLASTER_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}

/*
 * Hands the particle caster's ranged attack to the inherited SingleShot helper, typed with the
 * particle caster effect container. BeginAttack and EndAttack append no steps.
 */
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    using ZenveVik.AssetLibrary;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.Vfxs;
    using FMODUnity;
    using UnityEngine;
    using UnityEngine.Assertions;




    public class ActionNodeNecronPraetorianParticleCasterRange : ActionINodeAttack
    {
        public ActionNodeNecronPraetorianParticleCasterRange()
        {

        }

        public override void BeginAttack()
        {

        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // The target and the optional destination pass through unchanged. The other arguments
            // give SingleShot the range start and end triggers, the VFX_Attack_Range event, the
            // effect asset, the two hit events and the point name.
            this.SingleShot<VFXParticleCasterContainer>(targetDestroyableInfo, destination, NodeConfig.TRIGGER.Attack_Range, NodeConfig.EVENT.VFX_Attack_Range, AssetLibrary.Get<VFXLibrary>().particleCasterRangeAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_PRAETORIAN_PARTICLE_CASTER", NodeConfig.TRIGGER.Attack_Range_End);
        }

        public override void EndAttack()
        {

        }
    }
}

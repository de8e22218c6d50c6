/*
 * Scripts the turret's attack as a turn toward the target point followed by the inherited
 * SingleShotInstant helper, using the gauss flayer effect container. BeginAttack and EndAttack add
 * nothing.
 */
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    using ZenveVik.AssetLibrary;
    using DG.Tweening;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.Vfxs;
    using FMODUnity;
    using UnityEngine;
    using UnityEngine.Assertions;


    public class ActionNodeNecronTurretAttack : ActionINodeAttack
    {
        public ActionNodeNecronTurretAttack()
        {

        }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // The turn is appended before the shot and aims at the target point, not at the
            // destination, even when a destination is given.
            this.AppendStep(new StepINodeLookAt(this.item, targetDestroyableInfo.GetTargetPoint(), 10f, Ease.InSine));

            // Unlike the SingleShot calls in the range actions, no animation triggers or start
            // event are passed here.
            this.SingleShotInstant<VFXGaussFlayerContainer>(targetDestroyableInfo, destination, AssetLibrary.Get<VFXLibrary>().gaussFlayerAttack, NodeConfig.EVENT.Attack_Hit, NodeConfig.EVENT.Attack_Hit_End, "POINT_VFX_GAUSSFLAYER");
        }

        public override void EndAttack()
        {

        }
    }
}

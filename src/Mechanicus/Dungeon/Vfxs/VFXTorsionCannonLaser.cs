/*
 * Torsion cannon beam built from two pivots: startPivot sits at the muzzle and grows along Z when
 * played, and rescalePivot sits at the target, stretched to the distance. When the growth finishes
 * it calls ProjectileDestinationReached. ProjectileEnd waits duration seconds, then StopLaser
 * raises OnLaserStopped, clears the barrel particles, shrinks and hides rescalePivot, stops the
 * other particles and ends 1.5 s later. Camera shake of 0.3 is added in Play and removed in
 * StopLaser.
 */
using DG.Tweening;
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTorsionCannonLaser : VFXProjectile
    {
        public GameObject rescalePivot;
        public GameObject startPivot;

        public ParticleSystem barrelVFX1;
        public ParticleSystem barrelVFX2;
        public ParticleSystem barrelVFX3;

        protected override void ResetData()
        {
            base.ResetData();

            rescalePivot.gameObject.SetActive(false);
            // Collapses the muzzle pivot to zero depth so nothing shows before Play.
            startPivot.transform.localScale = new Vector3(1, 1, 0);
        }

        /// <summary>
        /// Raised first thing in StopLaser, before any visual fades, so listeners learn of the stop
        /// first.
        /// </summary>
        public event System.Action<VFXTorsionCannonLaser> OnLaserStopped;

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            Debug.Log("Set Destination");
            // The distance is divided by the base length 23.69 times the parent's world Z scale, so
            // parent scaling is cancelled out. Example: distance 47.38 with lossy Z scale 1 gives
            // 2.
            rescalePivot.transform.localScale = new Vector3(rescalePivot.transform.localScale.x, rescalePivot.transform.localScale.y, Vector3.Distance(destination, transform.position) / (23.69f * rescalePivot.transform.parent.lossyScale.z));
            rescalePivot.transform.position = destination;
            startPivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();
            rescalePivot.gameObject.SetActive(true);

            // Starts at 0.1 rather than 0 and tweens to full scale in 0.1 s, and
            // ProjectileDestinationReached runs only when that tween completes.
            startPivot.transform.localScale = new Vector3(1, 1, 0.1f);
            DOTween.To(() => startPivot.transform.localScale, x => startPivot.transform.localScale = x, Vector3.one, 0.1f).SetEase(Ease.InSine).OnComplete(ProjectileDestinationReached);
            BattleManager.engine3D.containerCamera.ShakeBlock(0.3f);
        }

        protected override void LaunchProjectile()
        {

        }

        protected override void ProjectileEnd()
        {
            TimeManager.Delay(duration, StopLaser);
        }

        void StopLaser()
        {
            if (OnLaserStopped != null) OnLaserStopped(this);

            barrelVFX1.Stop(false);
            barrelVFX2.Stop(false);
            barrelVFX3.Stop(false);

            // Clearing removes the barrel particles at once, unlike the particles below, which are
            // only stopped and left to fade.
            barrelVFX1.Clear(false);
            barrelVFX2.Clear(false);
            barrelVFX3.Clear(false);

            DOTween.To(() => rescalePivot.transform.localScale, x => rescalePivot.transform.localScale = x, new Vector3(1, 1, 0.1f), 0.9f).SetEase(Ease.InSine).OnComplete(() => rescalePivot.gameObject.SetActive(false));

            foreach (ParticleSystem particle in particles)
            {
                particle.Stop(false);
            }

            TimeManager.Delay(1.5f, End);
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.3f);
        }

        protected override void End()
        {
            base.End();
        }
    }
}

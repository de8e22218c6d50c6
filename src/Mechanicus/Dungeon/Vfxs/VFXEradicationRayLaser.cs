/*
 * Beam that stretches from the emitter to the target, holds for a set time, then shuts down in
 * steps. Play shows the far cone, snaps the near cone to full size and calls
 * ProjectileDestinationReached when that tween completes, then shakes the camera. After
 * ProjectileEnd runs, StopLaser follows duration seconds later. StopLaser raises OnLaserStopped,
 * removes the barrel particles, shrinks and hides the far cone, stops the remaining particles and
 * calls End after 1.5 s.
 */
using System;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXEradicationRayLaser : VFXProjectile
    {
        public GameObject rescaleConePivot;
        public GameObject conePivot;
        
        public ParticleSystem barrelVFX1;
        public ParticleSystem barrelVFX2;
        public ParticleSystem barrelVFX3;

        /// <summary>
        /// Raised at the start of StopLaser, before any visual is stopped, so listeners learn that
        /// the beam is shutting down while End is still 1.5 s away.
        /// </summary>
        public event Action<VFXEradicationRayLaser> OnLaserStopped;

        protected override void ResetData()
        {
            base.ResetData();
            
            rescaleConePivot.gameObject.SetActive(false);
            conePivot.transform.localScale = new Vector3(1, 1, 0);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Only z follows the distance; for example, 32.32 units away gives 32.32 / 16.16 = 2.
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, Vector3.Distance(destination, transform.position) / 16.16f);
            rescaleConePivot.transform.position = destination;
            conePivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescaleConePivot.gameObject.SetActive(true);
            conePivot.transform.localScale = new Vector3(1, 1, 0.1f);

            // A zero-length DOTween scale, so the cone reaches full size at once and
            // ProjectileDestinationReached is invoked from OnComplete.
            conePivot.transform.DOScale(Vector3.one, 0f).SetEase(Ease.OutQuad).OnComplete(ProjectileDestinationReached);
            BattleManager.engine3D.containerCamera.ShakeBlock(0.2f);
        }

        protected override void LaunchProjectile() {}

        protected override void ProjectileEnd()
        {
            // The beam stays at full strength for duration seconds before it begins shutting down.
            TimeManager.Delay(duration, StopLaser);
        }

        void StopLaser()
        {
            if (OnLaserStopped != null) OnLaserStopped(this);
            
            // The barrel systems are stopped and then cleared, so their particles vanish at once
            // instead of fading out.
            barrelVFX1.Stop(false);
            barrelVFX2.Stop(false);
            barrelVFX3.Stop(false);
            
            barrelVFX1.Clear(false);
            barrelVFX2.Clear(false);
            barrelVFX3.Clear(false);

            // The far cone narrows to a tenth in x and y over 0.9 s while keeping its length, then
            // is hidden. This completes before End runs at 1.5 s.
            rescaleConePivot.transform.DOScale(new Vector3(0.1f, 0.1f, 1), 0.9f).SetEase(Ease.OutQuad).OnComplete(() =>
            {
                rescaleConePivot.gameObject.SetActive(false);
            });
            
            foreach(ParticleSystem part in particles)
            {
                part.Stop(false);
            }
            
            TimeManager.Delay(1.5f, End);
            // Passes the negative of the 0.2 given in Play.
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.2f);
        }
    }
}

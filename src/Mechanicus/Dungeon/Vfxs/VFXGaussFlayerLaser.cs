using ZenveVik.TimeManager;
using DG.Tweening;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    /// <summary>
    /// Laser beam that grows out of the barrel and stretches its length along local Z toward the
    /// target. When it stops, the rescale pivot shrinks before the effect ends.
    /// </summary>
    public class VFXGaussFlayerLaser : VFXProjectile
    {
        // Pivot used to increase the distance of the laser by changing position
        public GameObject rescalePivot;
        // Pivot used to launch the beginning of the attack
        public GameObject startPivot;

        public event Action<VFXGaussFlayerLaser> OnLaserStopped;

        protected override void ResetData()
        {
            base.ResetData();

            rescalePivot.gameObject.SetActive(false);
            // A zero Z scale collapses the beam at its start, so nothing shows until Play grows
            // it.
            startPivot.transform.localScale = new Vector3(1, 1, 0);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Change beam scale Z
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 7.05f);

            // Position the rescale pivot at the end during the loading phase to extend the laser progressively
            rescalePivot.transform.position = destination;
            // Keep the start pivot in the start
            startPivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescalePivot.gameObject.SetActive(true);

            startPivot.transform.localScale = new Vector3(1, 1, 0.1f);

            // The start pivot grows from 0.1 to full length in 0.05 seconds, and the hit is
            // reported when it completes.
            Tweener tween = DOTween.To(
                     () => startPivot.transform.localScale,
                     x => { startPivot.transform.localScale = x; },
                     Vector3.one,
                     0.05f)
                .SetEase(Ease.OutQuad);

            tween.OnComplete(ProjectileDestinationReached);
        }

        /// <summary>
        /// Left empty because the beam reaches its target through the start pivot tween rather than
        /// by travelling.
        /// </summary>
        protected override void LaunchProjectile()
        {
        }

        protected override void ProjectileEnd()
        {
            // The beam holds at full length for duration seconds before it begins shutting down.
            TimeManager.Delay(duration, StopLaser);
        }

        private void StopLaser()
        {
            // Raised before the shrink begins, so listeners can stop the barrel and hit effects at
            // the same moment.
            OnLaserStopped?.Invoke(this);
            Tweener tween = DOTween.To(
                     () => rescalePivot.transform.localScale,
                     x => { rescalePivot.transform.localScale = x; },
                     new Vector3(0.1f, 0.1f, 1),
                     0.9f)
                     .SetEase(Ease.OutQuad);
            tween.OnComplete(() => rescalePivot.gameObject.SetActive(false));
            
            foreach (var particle in particles)
            {

                particle.Stop(false);
            }

            // End waits 1.5 seconds, longer than the 0.9-second shrink, so the tween finishes
            // before the effect ends.
            TimeManager.Delay(1.5f, End);
        }
    }
}

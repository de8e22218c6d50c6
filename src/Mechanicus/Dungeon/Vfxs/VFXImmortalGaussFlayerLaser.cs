using ZenveVik.TimeManager;
using DG.Tweening;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    /// <summary>
    /// Same as the Gauss flayer laser, but the beam stretches along local X and shuts down faster.
    /// </summary>
    public class VFXImmortalGaussFlayerLaser : VFXProjectile
    {
        // Pivot used to increase the distance of the laser by changing position
        public GameObject rescalePivot;
        // Pivot used to launch the beginning of the attack
        public GameObject startPivot;

        public event Action<VFXImmortalGaussFlayerLaser> OnLaserStopped;

        protected override void ResetData()
        {
            base.ResetData();

            rescalePivot.gameObject.SetActive(false);
            // A zero Z scale hides the start pivot until Play sets X to 0.1 and grows it.
            startPivot.transform.localScale = new Vector3(1, 1, 0);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Change beam scale X
            transform.localScale = new Vector3(Vector3.Distance(destination, transform.position) / 10f, 1, 1);

            // Position the rescale pivot at the end during the loading phase to extend the laser progressively
            rescalePivot.transform.position = destination;
            // Keep the start pivot in the start
            startPivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescalePivot.gameObject.SetActive(true);

            startPivot.transform.localScale = new Vector3(0.1f, 1, 1);

            Tweener tween = DOTween.To(
                     () => startPivot.transform.localScale,
                     x => { startPivot.transform.localScale = x; },
                     Vector3.one,
                     0.05f)
                .SetEase(Ease.OutQuad);

            // The destination counts as reached once the 0.05-second grow tween completes.
            tween.OnComplete(ProjectileDestinationReached);
        }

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
            OnLaserStopped?.Invoke(this);
            Tweener tween = DOTween.To(
                     () => rescalePivot.transform.localScale,
                     x => { rescalePivot.transform.localScale = x; },
                     new Vector3(1, 0.1f, 0.1f),
                     0.4f)
                     .SetEase(Ease.OutQuad);
            tween.OnComplete(() => rescalePivot.gameObject.SetActive(false));
            
            foreach (var particle in particles)
            {
                particle.Stop(false);
            }

            // End waits 1.5 seconds, which leaves room for the 0.4-second shrink to finish first.
            TimeManager.Delay(1.5f, End);
        }
    }
}

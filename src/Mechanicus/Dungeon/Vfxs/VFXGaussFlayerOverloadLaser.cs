/*
 * Stretched overload beam that does not travel. SetDestination sizes it once, and Play reports
 * arrival after a short tween. After ProjectileEnd, it waits duration seconds, then raises
 * OnLaserStopped, stops its particles and calls End 1.5 seconds later.
 */
using System;
using ZenveVik.TimeManager;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGaussFlayerOverloadLaser : VFXProjectile
    {
        public event Action<VFXGaussFlayerOverloadLaser> OnLaserStopped;

        private bool initialized;

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // The initialized flag keeps the first computed length, so later calls update the base
            // destination but not the scale. For example, a target 14.1 units away gives a Z scale
            // of 14.1 / 7.05 = 2.
            if (initialized)
            {
                return;
            }

            initialized = true;

            var distanceBetween = Vector3.Distance(destination, transform.position);

            transform.localScale = new Vector3(1, 1, distanceBetween / 7.05f);
        }

        public override void Play()
        {
            base.Play();
            // The tween goes from the current scale to that same value, so it only acts as a 0.05
            // second wait before ProjectileDestinationReached.
            DOTween.To(() => transform.localScale, x => transform.localScale = x, transform.localScale, 0.05f).SetEase(Ease.OutSine).OnComplete(ProjectileDestinationReached);
        }

        protected override void LaunchProjectile()
        {
        }

        protected override void ProjectileEnd()
        {
            TimeManager.Delay(duration, StopLaser);
        }

        private void StopLaser()
        {
            OnLaserStopped?.Invoke(this);
            foreach (var ps in particles)
            {
                ps.Stop(false);
            }
            TimeManager.Delay(1.5f, End);
        }
    }
}

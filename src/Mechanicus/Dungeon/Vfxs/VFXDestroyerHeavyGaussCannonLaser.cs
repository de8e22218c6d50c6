/*
 * Heavy Gauss cannon beam that spans from its start to the target with two pivots and no travel.
 * SetDestination scales it to the distance. Play expands the start pivot and signals arrival when
 * the tween completes. After ProjectileEnd, it waits duration seconds, then raises OnLaserStopped,
 * collapses and hides the target pivot, stops its particles and calls End after 1.5 more seconds.
 */
using System;
using ZenveVik.TimeManager;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXDestroyerHeavyGaussCannonLaser : VFXProjectile
    {
        public GameObject rescalePivot;
        public GameObject startPivot;
        public event Action<VFXDestroyerHeavyGaussCannonLaser> OnLaserStopped;

        protected override void ResetData()
        {
            base.ResetData();

            rescalePivot.gameObject.SetActive(false);
            startPivot.transform.localScale = new Vector3(1,1,0);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            var distanceBetween = Vector3.Distance(destination, transform.position);

            // The Z scale is the distance over 9.97; for example, 29.91 units gives a scale of 3.
            transform.localScale = new Vector3(1, 1, distanceBetween / 9.97f);

            rescalePivot.transform.position = destination;
            startPivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescalePivot.gameObject.SetActive(true);
            startPivot.transform.localScale = new Vector3(1,1,0.1f);
            // The start pivot grows from z 0.1 to one over 0.05 seconds, then calls
            // ProjectileDestinationReached.
            DOTween.To(() => startPivot.transform.localScale, x => startPivot.transform.localScale = x, Vector3.one, 0.05f).SetEase(Ease.OutSine).OnComplete(ProjectileDestinationReached);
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
            // The 0.9 second collapse completes before the 1.5 second delay reaches End.
            DOTween.To(() => rescalePivot.transform.localScale, x => rescalePivot.transform.localScale = x, new Vector3(0.1f, 0.1f, 1), 0.9f).SetEase(Ease.OutSine).OnComplete(() =>
            {
                rescalePivot.gameObject.SetActive(false);
            });
            foreach (var ps in particles)
            {
                ps.Stop(false);
            }
            
            TimeManager.Delay(1.5f, End);
        }
    }
}

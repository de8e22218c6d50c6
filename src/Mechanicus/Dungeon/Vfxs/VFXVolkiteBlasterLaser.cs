/*
 * Volkite beam that scales its whole transform along Z to reach the target and uses two pivots for
 * its animation. Playing shows rescalePivot at the target and grows startPivot at the muzzle from
 * 0.1 to full Z over 0.2 s, calling ProjectileDestinationReached when that finishes. ProjectileEnd
 * waits duration seconds, then StopLaser raises OnLaserStopped, shrinks rescalePivot to 0.1 and
 * hides it, stops the particles and ends 1.5 s later.
 */
using DG.Tweening;
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXVolkiteBlasterLaser : VFXProjectile
    {
        public GameObject rescalePivot;
        public GameObject startPivot;

        protected override void ResetData()
        {
            base.ResetData();

            rescalePivot.gameObject.SetActive(false);
            startPivot.transform.localScale = new Vector3(1, 1, 0);
        }

        public event System.Action<VFXVolkiteBlasterLaser> OnLaserStopped;

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // A distance of 20.28 divided by 10.14 gives Z scale 2, and the pivots are then moved
            // to world positions.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 10.14f);
            rescalePivot.transform.position = destination;
            startPivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();
            rescalePivot.gameObject.SetActive(true);

            startPivot.transform.localScale = new Vector3(1, 1, 0.1f);
            DOTween.To(() => startPivot.transform.localScale, x => startPivot.transform.localScale = x, Vector3.one, 0.2f).SetEase(Ease.InSine).OnComplete(ProjectileDestinationReached);
            BattleManager.engine3D.containerCamera.ShakeBlock(0.2f);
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

            DOTween.To(() => rescalePivot.transform.localScale, x => rescalePivot.transform.localScale = x, new Vector3(0.1f, 0.1f, 0.1f), 0.9f).SetEase(Ease.InSine).OnComplete(() => rescalePivot.gameObject.SetActive(false));

            foreach (ParticleSystem particle in particles)
            {
                particle.Stop(false);
            }

            TimeManager.Delay(1.5f, End);
            // Removes the 0.2 shake added in Play.
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.2f);
        }
    }
}

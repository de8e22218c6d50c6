/*
 * Gauss flayer shot built from four child effects in sequence. Play only starts the loading
 * effect, and once that raises OnEnded the barrel and laser start. The laser then drives the rest.
 * Reaching the target raises destination reached and plays the hit explosion. Stopping raises
 * completion and winds down the barrel and explosion. Ending destroys the container.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGaussFlayerContainer : VFXProjectileContainer
    {
        public VFXGaussFlayerBarrelLoading barrelLoading;
        public VFXGaussFlayerBarrel barrel;
        public VFXGaussFlayerLaser laser;
        public VFXGaussFlayerHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);
            // The barrel sits at the container and the explosion at the target, and both are given
            // the container-to-target vector.
            barrel.SetPosition(transform.position, destination - transform.position, true);
            hitExplosion.SetPosition(destination, destination - transform.position, true);
        }

        public override void Play()
        {
            barrelLoading.OnEnded += BarrelLoadingEnd;
            barrelLoading.Play();
        }

        private void BarrelLoadingEnd(VFX barrelLoading)
        {
            // The handler is removed before the next stage starts, so a repeat OnEnded from the
            // loading effect cannot start the laser twice.
            barrelLoading.OnEnded -= BarrelLoadingEnd;
            
            barrel.Play();
            laser.OnEnded += LaserEnded;
            laser.OnProjectileDestinationReached += LaserDestinationReach;
            laser.OnLaserStopped += LaserStop;
            laser.Play();

            startTransform = null;
        }
        
        private void LaserDestinationReach(VFXProjectile laser)
        {
            TriggerOnDestinationReached();
            laser.OnProjectileDestinationReached -= LaserDestinationReach;
            hitExplosion.Play();
        }
        
        /// <summary>
        /// Completion is raised when the laser stops, not when it ends. Destroy follows later, once
        /// OnEnded fires.
        /// </summary>
        private void LaserStop(VFXGaussFlayerLaser laser)
        {
            TriggerOnCompleted();
            barrel.Stop(0.3f);
            laser.OnLaserStopped -= LaserStop;
            hitExplosion.Stop(1f);
        }

        private void LaserEnded(VFX laser)
        {
            laser.OnEnded -= LaserEnded;
            Destroy();
        }
    }
}

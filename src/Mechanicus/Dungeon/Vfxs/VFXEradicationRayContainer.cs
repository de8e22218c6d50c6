/*
 * Runs an eradication ray shot as a barrel charge, then a beam. SetDestination must come first: it
 * stretches the beam to the target and aims the charge from the container toward it. Play starts
 * the charge and, after a fixed 1.2 s timer, starts the beam. At that point it raises the
 * destination and completion triggers. The container destroys itself when the beam reports that it
 * has ended.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXEradicationRayContainer : VFXProjectileContainer
    {
        public VFXEradicationRayBarrelLoading barrelLoading;
        public VFXEradicationRayLaser laser;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
            AddVfx(laser);
        }
        
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            laser.SetDestination(destination);
            barrelLoading.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            barrelLoading.Play();

            // The beam waits on this timer, not on the charge's OnEnded, so changing how long the
            // charge effect lasts does not move the beam's start.
            TimeManager.Delay(1.2f, BarrelLoadingEnded);
        }

        void BarrelLoadingEnded()
        {
            Debug.Log("test");
            // Both handlers are attached before laser.Play, so neither event can be missed during
            // that call.
            laser.OnEnded += LaserEnded;
            laser.OnLaserStopped += LaserStop;
            laser.Play();
            
            TriggerOnDestinationReached();
            TriggerOnCompleted();
            startTransform = null;
        }

        void LaserStop(VFXEradicationRayLaser laser)
        {
            laser.OnLaserStopped -= LaserStop;
        }

        /// <summary>
        /// Unsubscribing keeps a replay from stacking handlers and destroying the container twice.
        /// </summary>
        void LaserEnded(VFX laser)
        {
            laser.OnEnded -= LaserEnded;
            Destroy();
        }
    }
}

/*
 * Runs a gamma pistol shot: the charge, barrel flash and laser start together, and the hit waits
 * for the laser. SetDestination must come first: it stretches the laser and places the hit at the
 * target, aimed from the container. When the laser reports OnProjectileDestinationReached, the
 * container raises the destination trigger, plays the hit and raises the completion trigger. The
 * container destroys itself when the hit ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGammaPistolContainer : VFXProjectileContainer
    {
        public VFXGammaPistolBarrelLoading barrelLoading;
        public VFXGammaPistolBarrel barrel;
        public VFXGammaPistolLaser laser;
        public VFXGammaPistolHitEnd hitEnd;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitEnd);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            laser.SetDestination(destination);
            hitEnd.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrelLoading.Play();
            barrel.Play();

            // Subscribing before laser.Play keeps the event from being missed. GammaPistolLaser
            // reaches its destination on its own 0.4 s timer.
            laser.OnProjectileDestinationReached += LaserOnProjectileDestinationReached;
            laser.Play();
            
            startTransform = null;
        }

        void LaserOnProjectileDestinationReached(VFXProjectile vfxProjectile)
        {
            // Detaching first keeps a replay from playing the hit twice.
            laser.OnProjectileDestinationReached -= LaserOnProjectileDestinationReached;
            
            TriggerOnDestinationReached();

            hitEnd.OnEnded += HitEndOnEnded;
            hitEnd.Play();
            
            TriggerOnCompleted();
        }

        /// <summary>
        /// The hit effect's end, not the laser's, decides when the container is destroyed.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitEnd.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

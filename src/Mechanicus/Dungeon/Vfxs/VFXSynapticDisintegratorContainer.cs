/*
 * Synaptic disintegrator shot. The barrel plays at once and the laser starts after a short
 * TimeManager delay. When the laser reports its destination, the container reports destination
 * reached, plays the hit effect and reports completed. The container is destroyed when the hit
 * effect ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSynapticDisintegratorContainer : VFXProjectileContainer
    {
        // Barrel
        public VFXSynapticDisintegratorBarrel barrel;
        // Laser
        public VFXSynapticDisintegratorLaser laser;
        // Sticker
        public VFXSynapticDisintegratorHitEnd hitEnd;

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitEnd);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            laser.SetDestination(destination);
            // The hit effect is placed at the target and receives the origin-to-target vector.
            hitEnd.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrel.Play();
            startTransform = null;
            // Delays the laser by 0.1 so it starts after the barrel rather than at the same time.
            TimeManager.Delay(0.1f, Laser);
        }

        private void Laser()
        {
            // The handler is attached before Play so the laser's delayed destination call is
            // caught.
            laser.OnProjectileDestinationReached += LaserOnProjectileDestinationReached;
            laser.Play();
        }

        private void LaserOnProjectileDestinationReached(VFXProjectile vfxProjectile)
        {
            laser.OnProjectileDestinationReached -= LaserOnProjectileDestinationReached;
            // Destination-reached is reported before the hit plays, and completion right after it
            // starts, so both come before Destroy.
            TriggerOnDestinationReached();

            hitEnd.OnEnded += HitEndOnEnded;
            hitEnd.Play();

            TriggerOnCompleted();
        }

        private void HitEndOnEnded(VFX vfx)
        {
            // Unsubscribe first so a repeated OnEnded cannot call Destroy again through this
            // handler.
            hitEnd.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

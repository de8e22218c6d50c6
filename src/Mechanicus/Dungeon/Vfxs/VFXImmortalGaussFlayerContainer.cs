/*
 * Immortal Gauss flayer shot chained through events. Play runs the barrel loading; when it ends,
 * the barrel and the laser start. When the laser reaches its target, destination-reached is
 * reported and the hit explosion plays. When the laser stops, completion is reported and the
 * barrel and explosion are stopped. The container destroys itself when the laser ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXImmortalGaussFlayerContainer : VFXProjectileContainer
    {
        public VFXGaussFlayerBarrelLoading barrelLoading1;

        public VFXGaussFlayerBarrel barrel1;

        public VFXImmortalGaussFlayerLaser laser1;

        public VFXGaussFlayerHitExplosion hitExplosion1;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading1);
            AddVfx(barrel1);
            AddVfx(laser1);
            AddVfx(hitExplosion1);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            laser1.SetDestination(destination);
            // Both the barrel and the hit explosion receive the origin-to-target vector as their
            // second argument.
            barrel1.SetPosition(transform.position, destination - transform.position);
            hitExplosion1.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            // Subscribing before Play means the loading end cannot fire before the next stage is
            // wired.
            barrelLoading1.OnEnded += BarrelLoading1End;
            barrelLoading1.Play();
        }

        private void BarrelLoading1End(VFX barrelLoading)
        {
            barrelLoading.OnEnded -= BarrelLoading1End;
            barrel1.Play();
            laser1.OnEnded += Laser1Ended;
            laser1.OnProjectileDestinationReached += Laser1DestinationReach;
            laser1.OnLaserStopped += Laser1Stop;
            // All three laser handlers are attached before the laser plays, because its tween
            // raises destination-reached shortly after Play.
            laser1.Play();

            startTransform = null;
        }

        private void Laser1DestinationReach(VFXProjectile laser)
        {
            TriggerOnDestinationReached();
            laser.OnProjectileDestinationReached -= Laser1DestinationReach;
            hitExplosion1.Play();
        }

        /// <summary>
        /// The laser raises this when it starts retracting, duration after its projectile end, so
        /// completion comes before the laser's End.
        /// </summary>
        private void Laser1Stop(VFXImmortalGaussFlayerLaser laser)
        {
            TriggerOnCompleted();
            barrel1.Stop(0.3f);
            laser.OnLaserStopped -= Laser1Stop;
            hitExplosion1.Stop(1f);
        }

        /// <summary>
        /// The laser calls End 1.5 after raising OnLaserStopped, so Destroy runs last in this
        /// sequence.
        /// </summary>
        private void Laser1Ended(VFX laser)
        {
            laser.OnEnded -= Laser1Ended;
            Destroy();
        }
    }
}

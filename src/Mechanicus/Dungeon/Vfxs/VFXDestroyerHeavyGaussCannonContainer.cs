/*
 * Runs a heavy Gauss cannon shot with a barrel, a laser and a hit explosion. SetDestination aims
 * the laser, and places the barrel at the container and the explosion at the target along the shot
 * vector. After Play, the laser's arrival plays the explosion and raises destination reached.
 * OnLaserStopped raises completion and stops the barrel and explosion. OnEnded destroys the
 * container.
 */
using ZenveVik.TimeManager;
using ZenveVik.Utils.Fmod;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXDestroyerHeavyGaussCannonContainer : VFXProjectileContainer
    {
        public VFXDestroyerHeavyGaussCannonBarrel barrel;
        public VFXDestroyerHeavyGaussCannonLaser laser;
        public VFXDestroyerHeavyGaussCannonHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);
            barrel.SetPosition(transform.position, destination - transform.position, true);
            hitExplosion.SetPosition(destination, destination - transform.position, true);
        }

        public override void Play()
        {
            barrel.Play();
            // The handlers remove themselves after their first call, so a repeated Play subscribes
            // each one only once.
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
        
        private void LaserStop(VFXDestroyerHeavyGaussCannonLaser laser)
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

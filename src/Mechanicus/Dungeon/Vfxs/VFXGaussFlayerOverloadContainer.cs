/*
 * Overload variant with a single laser and no barrel or hit effect. The container only relays the
 * laser's events. Arrival raises destination reached, OnLaserStopped raises completion, and
 * OnEnded destroys the container. Each handler unsubscribes itself after running.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGaussFlayerOverloadContainer : VFXProjectileContainer
    {
        public VFXGaussFlayerOverloadLaser laser;

        protected override void InitializeVfx()
        {
            AddVfx(laser);
        }

        public override void SetDestination(UnityEngine.Vector3 destination)
        {
            base.SetDestination(destination);
            // Only the laser needs the target; the container has nothing else to place.
            laser.SetDestination(destination);
        }

        public override void Play()
        {
            laser.OnEnded += LaserEnded;
            laser.OnProjectileDestinationReached += LaserDestinationReach;
            laser.OnLaserStopped += LaserStop;
            laser.Play();
        }
        
        private void LaserDestinationReach(VFXProjectile laser)
        {
            TriggerOnDestinationReached();
            laser.OnProjectileDestinationReached -= LaserDestinationReach;
        }
        
        private void LaserStop(VFXGaussFlayerOverloadLaser laser)
        {
            TriggerOnCompleted();
            laser.OnLaserStopped -= LaserStop;
        }

        private void LaserEnded(VFX laser)
        {
            laser.OnEnded -= LaserEnded;
            Destroy();
        }
    }
}

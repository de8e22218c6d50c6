/*
 * Runs the grav cannon shot in stages. Play starts a sound snapshot and plays the anticipation and
 * barrel effects together. When the barrel reports its end, the bullet is launched, and its
 * arrival raises the container's reached event. The bullet's destruction stops the snapshot,
 * raises completion and destroys the container. The anticipation and barrel effects are placed at
 * the muzzle facing the destination, and the bullet is aimed at it.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyGravCannonContainer : VFXProjectileContainer
    {
        public VFXHeavyGravCannonBullet bullet1;
        public VFXHeavyGravCannonBarrel barrel;
        public VFXHeavyGravCannonAnticipation anticipation;

        protected override void InitializeVfx()
        {
            AddVfx(bullet1); 
            AddVfx(anticipation);
            AddVfx(barrel);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            bullet1.SetDestination(destination);
            anticipation.SetPosition(transform.position, destination - transform.position);
            barrel.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            AssetLibrary.Get<SoundLibrary>().noosphereSnapshot.Start(2);
            
            Shot();
        }

        void Shot()
        {
            anticipation.Play();

            barrel.OnEnded += BarrelOnOnEnded;
            barrel.Play();
        }

        /// <summary>
        /// Unsubscribes first, so the barrel's end launches the bullet once. startTransform is
        /// cleared right after the launch.
        /// </summary>
        private void BarrelOnOnEnded(VFX vfx)
        {
            barrel.OnEnded -= BarrelOnOnEnded;
            
            bullet1.OnDestroyed += Bullet1OnOnDestroyed;
            bullet1.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet1.Play();
            
            startTransform = null;
        }

        void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            TriggerOnDestinationReached();
            
            bullet.OnProjectileDestinationReached -= OnProjectileDestinationReached;
        }

        /// <summary>
        /// Completion waits for the bullet's own Destroy, which the bullet schedules 0.3 s after
        /// its flight ends.
        /// </summary>
        void Bullet1OnOnDestroyed(VFX vfx)
        {
            AssetLibrary.Get<SoundLibrary>().noosphereSnapshot.Stop();
            
            TriggerOnCompleted();

            bullet1.OnDestroyed -= Bullet1OnOnDestroyed;
            Destroy();
        }
    }
}

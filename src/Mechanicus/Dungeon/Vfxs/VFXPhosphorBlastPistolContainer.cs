/*
 * Fires one bullet and plays a muzzle flash at the same moment; the flash sits at the container
 * facing the destination. On arrival it raises reached and completed and plays the impact
 * explosion at the destination. The container is destroyed when that explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlastPistolContainer : VFXProjectileContainer
    {
        public VFXPhosphorBlastPistolBullet bullet1;

        public VFXPhosphorBlastPistolBarrel barrelExplosion1;

        public VFXPhosphorBlastPistolHitExplosion hitExplosion1;

        protected override void InitializeVfx()
        {
            AddVfx(bullet1); 
            
            AddVfx(barrelExplosion1);

            AddVfx(hitExplosion1);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            bullet1.SetDestination(destination);
            hitExplosion1.SetPosition(destination, destination - transform.position);
            barrelExplosion1.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            Shot(bullet1);
            // Cleared after Shot, so the bullet and the flash have already started when
            // startTransform becomes null.
            startTransform = null;
        }

        void Shot(VFXPhosphorBlastPistolBullet bullet)
        {
            barrelExplosion1.Play();
            
            bullet.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet.Play();
        }

        void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            TriggerOnDestinationReached();
            
            TriggerOnCompleted();
            
            // Removing the handler stops a second arrival from the same bullet replaying the
            // explosion.
            bullet.OnProjectileDestinationReached -= OnProjectileDestinationReached;
            
            hitExplosion1.OnEnded += HitExplosionEnded;
            hitExplosion1.Play();
        }

        void HitExplosionEnded(VFX hitExplosion)
        {
            hitExplosion.OnEnded -= HitExplosionEnded;
            Destroy();
        }
    }
}

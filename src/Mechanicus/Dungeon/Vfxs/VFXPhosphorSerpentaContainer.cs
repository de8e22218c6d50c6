/*
 * Drives a single-bullet shot made of a muzzle burst, a travelling bullet and an impact explosion.
 * SetDestination must run before Play: it aims the bullet, puts the muzzle at the container and
 * the impact at the target, and faces both along the line between them. Play fires the muzzle and
 * the bullet. Only when the bullet reports arrival does the container raise its reached and
 * completed events and start the impact, and it destroys itself when the impact ends.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorSerpentaContainer : VFXProjectileContainer
    {
        public VFXPhosphorSerpentaBullet bullet1;
        public VFXPhosphorSerpentaBarrel barrelExplosion1;
        public VFXPhosphorSerpentaHitExplosion hitExplosion1;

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
        }

        void Shot(VFXPhosphorSerpentaBullet bullet)
        {
            barrelExplosion1.Play();
            bullet.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet.Play();
            startTransform = null;
        }

        void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            TriggerOnDestinationReached();
            TriggerOnCompleted();

            // Unhooked after the first arrival, so a later report from the same bullet cannot
            // raise these events again.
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

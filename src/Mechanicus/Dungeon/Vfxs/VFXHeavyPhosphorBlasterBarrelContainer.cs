/*
 * Plays a single muzzle effect at the container, facing the destination, and raises completion
 * immediately inside Play. The container waits for the muzzle effect's OnDestroyed rather than
 * OnEnded, so it stays until that effect is itself destroyed.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    using UnityEngine;

    public class VFXHeavyPhosphorBlasterBarrelContainer : VFXProjectileContainer
    {
        public VFXHeavyPhosphorBlasterBarrel barrelExplosion1;

        protected override void InitializeVfx()
        {
            AddVfx(barrelExplosion1);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            barrelExplosion1.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            Shot();
            
            TriggerOnCompleted();
        }

        void Shot()
        {
            barrelExplosion1.OnDestroyed += BarrelExplosion1OnDestroyed;
            barrelExplosion1.Play();
        }

        private void BarrelExplosion1OnDestroyed(VFX vfx)
        {
            barrelExplosion1.OnDestroyed -= BarrelExplosion1OnDestroyed;
            Destroy();
        }
    }
}

/*
 * Plays one muzzle effect at the container, aimed at the destination, and raises completion
 * straight away. The container is destroyed only when the muzzle effect raises OnDestroyed, so it
 * can outlast that effect's end.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlasterBarrelContainer : VFXProjectileContainer
    {
        public VFXPhosphorBlasterBarrel barrelExplosion1;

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
            // Unsubscribes before Destroy, so this handler runs once per muzzle effect even if the
            // event is raised again.
            barrelExplosion1.OnDestroyed -= BarrelExplosion1OnDestroyed;
            Destroy();
        }
    }
}

/*
 * Plays the flame impact at the destination. It raises reached before the explosion starts and
 * completed right after, and destroys the container when the explosion ends.
 */
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXIncendineCombustorHitContainer : VFXProjectileContainer
    {
        public VFXIncendineCombustorHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Positioned at the destination and turned along the direction from the container to
            // the destination.
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            TriggerOnDestinationReached();
            
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();

            TriggerOnCompleted();
        }
        
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }

    }
}

/*
 * Plays a lightning arc from the container to a destination and an impact burst at that
 * destination. The container's reached and completed notifications both fire synchronously inside
 * Play. The container is destroyed only when the impact burst reports its end.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyArcRifleLightningContainer : VFXProjectileContainer
    {
        public VFXHeavyArcRifleArc arc;
        public VFXHeavyArcRifleHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(arc);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            arc.SetDestination(destination);
            // The burst sits at the destination, turned along the line from the container to it.
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            arc.Play();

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

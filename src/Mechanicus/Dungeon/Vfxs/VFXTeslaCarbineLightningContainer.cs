/*
 * Tesla lightning without a loading stage. Play starts the arc, reports destination reached, plays
 * the hit explosion at the target and reports completed. The container is destroyed when the
 * explosion ends, not when the arc ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineLightningContainer : VFXProjectileContainer
    {
        // Lightning
        public VFXTeslaCarbineArc arc;

        // Hit explosion
        public VFXTeslaCarbineHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(arc);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            arc.SetDestination(destination);
            // The explosion sits at the target and receives the origin-to-target vector.
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            arc.Play();

            TriggerOnDestinationReached();
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();

            // Completion comes right after the explosion starts, so listeners hear it before
            // Destroy.
            TriggerOnCompleted();
        }

        private void HitEndOnEnded(VFX vfx)
        {
            // Unsubscribe before Destroy so this handler cannot fire twice.
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

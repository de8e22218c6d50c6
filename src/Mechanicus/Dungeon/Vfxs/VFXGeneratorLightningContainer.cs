/*
 * Wraps one generator arc. It aims the arc at the destination, plays it, reports destination
 * reached and completed straight away, and destroys the container once the arc ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGeneratorLightningContainer : VFXProjectileContainer
    {
        // Lightning
        public VFXGeneratorArc arc;

        protected override void InitializeVfx()
        {
            AddVfx(arc);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            arc.SetDestination(destination);
        }

        public override void Play()
        {
            arc.OnEnded += HitEndOnEnded;
            arc.Play();

            // Both notifications fire right after the arc starts, long before the arc's delayed
            // End.
            TriggerOnDestinationReached();
            TriggerOnCompleted();
        }

        private void HitEndOnEnded(VFX vfx)
        {
            // Unsubscribing first stops a later OnEnded from the arc from reaching this container.
            arc.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

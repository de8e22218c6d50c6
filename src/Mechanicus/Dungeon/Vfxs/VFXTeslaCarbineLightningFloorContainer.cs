/*
 * Floor lightning with only an arc. Play starts the arc and at once reports destination reached
 * and completed. The container is destroyed when the arc ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineLightningFloorContainer : VFXProjectileContainer
    {
        // Lightning
        public VFXTeslaCarbineArc arc;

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
            arc.OnEnded += ArcEndOnEnded;
            arc.Play();

            // Both notifications fire immediately, well before the arc's End after its duration.
            TriggerOnDestinationReached();
            TriggerOnCompleted();
        }

        private void ArcEndOnEnded(VFX vfx)
        {
            // Unsubscribe before Destroy so a later arc end does not reach this container.
            arc.OnEnded -= ArcEndOnEnded;
            Destroy();
        }
    }
}

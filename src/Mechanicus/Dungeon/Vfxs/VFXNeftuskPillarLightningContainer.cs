/*
 * Wraps one pillar arc. SetDestination aims the arc, and Play only plays it.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXNeftuskPillarLightningContainer : VFXProjectileContainer
    {
        // Lightning
        public VFXNeftuskPillarArc arc;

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
            // This container raises no destination-reached or completed notification and does not
            // subscribe to the arc's end, so nothing here destroys it.
            arc.Play();
        }
    }
}

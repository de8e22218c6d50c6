/*
 * Plays an arc scourge hit with no charge step. SetDestination stretches the arc and places the
 * explosion at the target, aimed from the container. Play starts both effects and raises the
 * destination and completion triggers immediately. It then clears startTransform. The container
 * destroys itself once the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcScourgeContainer : VFXProjectileContainer
    {
        public VFXArcScourgeArc arc;
        public VFXArcScourgeHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(arc);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            arc.SetDestination(destination);
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            arc.Play();
            TriggerOnDestinationReached();

            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
            
            TriggerOnCompleted();
            startTransform = null;
        }

        /// <summary>
        /// Detaching the handler keeps a replay from stacking handlers and calling Destroy twice.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

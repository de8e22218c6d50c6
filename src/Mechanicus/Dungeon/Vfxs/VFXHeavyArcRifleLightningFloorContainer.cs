/*
 * Runs the same sequence as the non-floor arc container. The arc and the impact burst are aimed at
 * the destination, and reached and completed are raised synchronously inside Play. The container
 * is destroyed when the impact burst reports its end.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyArcRifleLightningFloorContainer : VFXProjectileContainer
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
            // The handler unsubscribes itself before destroying, so one end leads to one Destroy.
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

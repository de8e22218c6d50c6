/*
 * Plays an impact and an explosion together at the target. Unlike the other hit containers,
 * completed is raised only when the explosion ends, just before the container destroys itself,
 * while reached is raised at once in Play.
 */
using UnityEngine;
using DG.Tweening;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTorsionCannonHitContainer : VFXProjectileContainer
    {
        public VFXTorsionCannonHitImpact hitImpact;
        public VFXTorsionCannonHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(hitImpact);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // Both parts sit at the target and face along the container-to-target direction.
            hitImpact.SetPosition(destination, destination - transform.position);
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            TriggerOnDestinationReached();
            hitImpact.Play();
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
        }

        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            TriggerOnCompleted();

            Destroy();
        }
    }
}

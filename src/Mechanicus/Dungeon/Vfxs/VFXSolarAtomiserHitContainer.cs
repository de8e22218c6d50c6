/*
 * Plays only the impact at the target. SetDestination places the explosion facing along the shot
 * direction. Play raises reached and completed immediately and starts the explosion, and the
 * container unhooks and destroys itself when the explosion ends.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSolarAtomiserHitContainer : VFXProjectileContainer
    {
        public VFXSolarAtomiserHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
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

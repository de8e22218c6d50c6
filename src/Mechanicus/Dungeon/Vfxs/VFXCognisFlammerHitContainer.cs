/*
 * Plays the flamer impact on its own. SetDestination places the explosion at the target, aimed
 * from the container. Play raises the destination trigger before starting the explosion and the
 * completion trigger right after it. The container destroys itself when the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXCognisFlammerHitContainer : VFXProjectileContainer
    {
        public VFXCognisFlammerHitExplosion hitExplosion;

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

        /// <summary>
        /// Detaching the handler keeps a replay from calling Destroy twice.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

/*
 * Plays the eradication ray impact on its own. SetDestination places the explosion at the target,
 * aimed from the container. Play raises the destination trigger, starts the explosion and then
 * raises the completion trigger. The container destroys itself when the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXEradicationRayHitContainer : VFXProjectileContainer
    {
        public VFXEradicationRayHitExplosion hitExplosion;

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

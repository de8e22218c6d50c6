/*
 * Plays an arc rifle lightning hit without a charge step. SetDestination stretches the arc to the
 * target and places the explosion there. Play then starts both effects and raises the destination
 * and completion triggers straight away. The container destroys itself once the explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcRifleLightningContainer : VFXProjectileContainer
    {
        public VFXArcRifleArc arc;
        public VFXArcRifleHitExplosion hitExplosion;
        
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

        /// <summary>
        /// Unsubscribing keeps a replay from attaching a second handler that would call Destroy
        /// twice.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

/*
 * Plays an arc rifle floor lightning hit. SetDestination stretches the arc and places the
 * explosion on the target. Play then starts the arc and explosion together and raises both
 * triggers immediately. The container destroys itself once the explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcRifleLightningFloorContainer : VFXProjectileContainer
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
        /// Removing the handler keeps each Play tied to exactly one Destroy.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

/*
 * Plays an arc pistol floor lightning hit in the same way as the lightning container.
 * SetDestination stretches the arc and places the explosion at the target. Play then fires the arc
 * and explosion together and raises both triggers immediately. The container destroys itself when
 * the explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcPistolLightningFloorContainer : VFXProjectileContainer
    {
        public VFXArcPistolArc arc;
        public VFXArcPistolHitExplosion hitExplosion;
        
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
        /// Unsubscribing here keeps a repeated Play from stacking handlers that would call Destroy
        /// more than once.
        /// </summary>
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

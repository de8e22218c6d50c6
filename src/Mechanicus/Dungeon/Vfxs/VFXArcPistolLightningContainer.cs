/*
 * Plays an arc pistol lightning hit with no charge step. SetDestination must come first so the arc
 * reaches the target and the explosion sits on it. Play then starts the arc and explosion together
 * and raises the destination and completion triggers at once. The container destroys itself when
 * the explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcPistolLightningContainer : VFXProjectileContainer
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

            // The handler is attached before Play, so it is already in place if the explosion ends
            // during that call.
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

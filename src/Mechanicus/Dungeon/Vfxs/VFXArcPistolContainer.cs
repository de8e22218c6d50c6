/*
 * Runs an arc pistol shot as a barrel charge followed by the arc and the impact explosion
 * together. SetDestination has to run before Play, because it stretches the arc to the target and
 * places the explosion at the target, aimed along the vector from the container to it. Play starts
 * only the charge. The charge's end handler then plays the arc and the hit and raises the
 * destination and completion triggers. The container destroys itself when the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcPistolContainer : VFXProjectileContainer
    {
        public VFXArcPistolBarrelLoading barrelLoading;
        public VFXArcPistolArc arc;
        public VFXArcPistolHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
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
            barrelLoading.OnEnded += BarrelLoadingEnd;
            barrelLoading.Play();
        }

        void BarrelLoadingEnd(VFX barrelLoading)
        {
            // Each handler unsubscribes before doing anything else. Without that, a later Play
            // would add a second copy of the handler, and the arc or Destroy would run twice.
            barrelLoading.OnEnded -= BarrelLoadingEnd;
            
            arc.Play();
            TriggerOnDestinationReached();

            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
            
            TriggerOnCompleted();
            startTransform = null;
        }

        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

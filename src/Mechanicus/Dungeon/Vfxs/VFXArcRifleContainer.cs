/*
 * Runs an arc rifle shot as a barrel charge followed by the arc and the impact explosion together.
 * SetDestination must precede Play so the arc is stretched to the target and the explosion is
 * placed there, aimed from the container. Play starts only the charge. Its end handler plays the
 * arc and explosion and raises the destination and completion triggers. The container destroys
 * itself when the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcRifleContainer : VFXProjectileContainer
    {
        public VFXArcRifleBarrelLoading barrelLoading;
        public VFXArcRifleArc arc;
        public VFXArcRifleHitExplosion hitExplosion;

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
            // The parameter shadows the field but refers to the same charge effect. Detaching
            // first means the next Play subscribes exactly once.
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

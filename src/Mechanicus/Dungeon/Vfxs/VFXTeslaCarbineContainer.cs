/*
 * Tesla carbine shot in two stages. Play runs the barrel loading. When loading ends, the arc
 * plays, destination reached is reported, the hit explosion plays and completion is reported. The
 * container is destroyed when the hit explosion ends. The arc and explosion are aimed in
 * SetDestination, which must run before Play.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineContainer : VFXProjectileContainer
    {
        // Barrel loading
        public VFXTeslaCarbineBarrelLoading barrelLoading;
        // Beam / Arc
        public VFXTeslaCarbineArc arc;
        // Hit explosion
        public VFXTeslaCarbineHitExplosion hitExplosion;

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
            // Subscribing before Play means the loading end cannot fire before BarrelLoadingEnd is
            // attached.
            barrelLoading.Play();

            startTransform = null;
        }

        private void BarrelLoadingEnd(VFX barrelLoading)
        {
            // Detaching here keeps a second loading end from replaying the arc and explosion.
            barrelLoading.OnEnded -= BarrelLoadingEnd;
            arc.Play();

            TriggerOnDestinationReached();
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();

            // Completion is reported as soon as the explosion starts, not when it finishes.
            TriggerOnCompleted();
        }

        private void HitEndOnEnded(VFX vfx)
        {
            // Unsubscribe before Destroy so this handler cannot fire twice.
            hitExplosion.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

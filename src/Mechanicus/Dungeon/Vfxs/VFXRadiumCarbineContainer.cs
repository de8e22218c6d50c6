/*
 * Plays a radium carbine shot in which loading, beam and hit explosion all start in one Play call,
 * and reached and completed are raised immediately. SetDestination must come first: it stretches
 * both the loading effect and the beam, and places the explosion at the target facing along the
 * shot. The container destroys itself once the hit explosion ends.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXRadiumCarbineContainer : VFXProjectileContainer
    {
        public VFXRadiumCarbineBarrelLoading barrelLoading;
        public VFXRadiumCarbineBeam beam;
        public VFXRadiumCarbineHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
            AddVfx(beam);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            barrelLoading.SetDestination(destination);
            beam.SetDestination(destination);
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrelLoading.Play();
            beam.Play();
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

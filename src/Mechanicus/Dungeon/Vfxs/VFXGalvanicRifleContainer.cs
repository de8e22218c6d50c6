/*
 * Plays a galvanic rifle shot, with the charge, beam and impact explosion all starting in the same
 * call. SetDestination must precede Play so the beam reaches the target and the explosion sits on
 * it. The destination and completion triggers are held back 0.2 s after Play. The container
 * destroys itself when the explosion ends.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGalvanicRifleContainer : VFXProjectileContainer
    {
        public VFXGalvanicRifleBarrelLoading barrelLoading;
        public VFXGalvanicRifleBeam beam;
        public VFXGalvanicRifleHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrelLoading);
            AddVfx(beam);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            beam.SetDestination(destination);
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrelLoading.Play();
            beam.Play();


            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
            
            startTransform = null;
            
            // The triggers are raised together on a 0.2 s timer, not when any child effect ends.
            TimeManager.Delay(0.2f, () =>
            {
                TriggerOnDestinationReached();
                TriggerOnCompleted();
            });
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

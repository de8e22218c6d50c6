/*
 * Plays a beam shot in one call: muzzle, beam and hit effect all start together, and reached and
 * completed are raised at once rather than after any travel. SetDestination must come first, so
 * that the beam is stretched and the hit effect is placed. The container destroys itself when the
 * beam raises OnEnded, not when the hit effect does, despite the handler's name.
 */
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPlasmaCaliverContainer : VFXProjectileContainer
    {
        public VFXPlasmaCaliverBarrel barrel;
        public VFXPlasmaCaliverLaser laser;
        public VFXPlasmaCaliverHitEnd hitEnd;

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitEnd);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);
            hitEnd.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrel.Play();
            laser.OnEnded += HitEndOnEnded;
            laser.Play();
            TriggerOnDestinationReached();
            hitEnd.Play();            

            TriggerOnCompleted();
        }

        void HitEndOnEnded(VFX vfx)
        {
            laser.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}

/*
 * Runs a continuous flame: Play starts the barrel and the flame together, and the effect lasts
 * until Stop is called. Stop winds the flame down and fades the barrel over 0.5 s. The container
 * is destroyed when the flame reports its end, which StopFlammer schedules 1.5 s later.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXIncendineCombustorContainer : VFXProjectileContainer
    {
        public VFXIncendineCombustorBarrel barrel;
        public VFXIncendineCombustorFlammer flammer;

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(flammer);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            flammer.SetDestination(destination);

            if(barrel != null)
                barrel.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            barrel.Play();
            flammer.Play();
        }

        public override void Stop()
        {
            // Subscribed before StopFlammer, which schedules the End this handler waits for.
            flammer.OnEnded += FlammerEnded;
            flammer.StopFlammer();
            
            barrel.Stop(0.5f);
        }

        void FlammerEnded(VFX laser)
        {
            laser.OnEnded -= FlammerEnded;
            
            Destroy();
        }
    }
}

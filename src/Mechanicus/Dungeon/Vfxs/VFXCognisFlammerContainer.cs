/*
 * Drives a continuous flamer that, unlike the shot containers, runs until Stop is called.
 * SetDestination stretches the flame to the target and aims the barrel from the container toward
 * it. Play starts the barrel and flame together. Stop starts the flame's wind-down and fades the
 * barrel. The container destroys itself only when the flame effect reports that it has ended.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXCognisFlammerContainer : VFXProjectileContainer
    {
        public VFXCognisFlammerBarrel barrel;
        public VFXCognisFlammerFlammer flammer;
        
        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(flammer);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            flammer.SetDestination(destination);

            // The barrel is optional here: without one, only the flame is aimed.
            if (barrel != null)
            {
                barrel.SetPosition(transform.position, destination - transform.position);
            }
        }
        
        public override void Play()
        {
            barrel.Play();
            flammer.Play();
        }

        public override void Stop()
        {
            // Subscribing before StopFlammer means the handler is already attached when End fires,
            // which StopFlammer schedules 1.5 s later.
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

/*
 * Laser that stretches along local z to the target, reports reaching it after a fixed delay and
 * ends after duration seconds.
 */
using UnityEngine;

using Vectrosity;
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGammaPistolLaser : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // For example, 16.98 units away gives 16.98 / 8.49 = 2 on z, while x and y stay at 1.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 8.49f);
        }
        
        protected override void LaunchProjectile()
        {
            // Arrival is time-based, so the hit follows 0.4 s after launch whatever the distance.
            TimeManager.Delay(0.4f, ProjectileDestinationReached);
        }

        protected override void ProjectileEnd() { }

        protected override void DefineEnd()
        {
            // End is scheduled on its own timer, separate from the 0.4 s arrival.
            ZenveVik.TimeManager.TimeManager.Delay(duration, End);
        }
    }
}

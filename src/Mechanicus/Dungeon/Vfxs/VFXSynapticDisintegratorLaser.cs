/*
 * Laser projectile stretched along local X to reach its target. It reports arrival after a fixed
 * delay and has its lifetime set by DefineEnd.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSynapticDisintegratorLaser : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // Example: a target 39.356 units away gives an X scale of 39.356 / 19.678 = 2.
            transform.localScale = new Vector3(Vector3.Distance(destination, transform.position) / 19.678f, 1, 1);
        }

        protected override void LaunchProjectile()
        {
            // There is no travel motion; arrival is reported 0.1 after launch.
            TimeManager.Delay(0.1f,ProjectileDestinationReached);
        }

        protected override void ProjectileEnd()
        {
        }

        protected override void DefineEnd()
        {
            // End is queued duration after DefineEnd.
            TimeManager.Delay(duration, End);
        }
    }
}

/*
 * Beam projectile stretched along local Z to reach its destination. It has no launch or
 * projectile-end behaviour and ends only through DefineEnd's timed End.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXParticleCasterBeam : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // scale beam
            float distance = Vector3.Distance(destination, transform.position);
            // Example: a target 15.78 units away gives a Z scale of 15.78 / 7.89 = 2.
            transform.localScale = new Vector3(1, 1,  distance/ 7.89f);
        }

        protected override void LaunchProjectile()
        {
        }

        protected override void ProjectileEnd()
        {
        }

        protected override void DefineEnd()
        {
            TimeManager.Delay(duration, End);
        }
    }
}

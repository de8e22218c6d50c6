/*
 * Arc projectile that stretches along its local z axis to reach the target and ends after a fixed
 * time instead of travelling.
 */
using UnityEngine;

using Vectrosity;
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcRifleArc : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Only z tracks the distance; x and y stay at 1. For example, a target 19.502 units
            // away gives a z scale of 19.502 / 9.751 = 2.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
        }

        protected override void LaunchProjectile() {}

        protected override void ProjectileEnd() { }

        protected override void DefineEnd()
        {
            // End is scheduled duration seconds out, so how long the arc stays visible depends
            // only on duration.
            TimeManager.Delay(duration, End);
        }
    }
}

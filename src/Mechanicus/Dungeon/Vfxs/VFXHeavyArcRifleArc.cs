/*
 * Arc that stretches along local z to the target and ends after a fixed time instead of moving.
 */
using UnityEngine;

using Vectrosity;
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyArcRifleArc : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // The same length divisor as the arc rifle arc; for example, 19.502 units away gives
            // 19.502 / 9.751 = 2 on z.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
        }

        protected override void LaunchProjectile() {}

        protected override void ProjectileEnd() { }

        protected override void DefineEnd()
        {
            // The arc stays visible for duration seconds before End runs.
            TimeManager.Delay(duration, End);
        }
    }
}

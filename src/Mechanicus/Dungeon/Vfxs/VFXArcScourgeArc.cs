/*
 * Arc that stretches along local z to reach its target and ends after a fixed time instead of
 * moving.
 */
using UnityEngine;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcScourgeArc : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            // For example, a target 2.782 units away gives 2.782 / 1.391 = 2 on z, while x and y
            // stay at 1.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 1.391f);
        }
        
        protected override void LaunchProjectile() {}

        protected override void ProjectileEnd() { }

        protected override void DefineEnd()
        {
            // The arc stays visible for duration seconds before End runs.
            ZenveVik.TimeManager.TimeManager.Delay(duration, End);
        }
    }
}

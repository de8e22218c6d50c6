/*
 * Beam that stretches to its target along local x and ends after a fixed time instead of
 * travelling.
 */
using UnityEngine;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGalvanicRifleBeam : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            
            // Unlike the arc effects, the length axis here is x. For example, 40.62 units away
            // gives 40.62 / 20.31 = 2.
            transform.localScale = new Vector3(Vector3.Distance(destination, transform.position) / 20.31f, 1, 1);
        }

        protected override void LaunchProjectile() {}

        protected override void ProjectileEnd() { }

        protected override void DefineEnd()
        {
            // The beam stays visible for duration seconds before End runs.
            ZenveVik.TimeManager.TimeManager.Delay(duration, End);
        }
    }
}

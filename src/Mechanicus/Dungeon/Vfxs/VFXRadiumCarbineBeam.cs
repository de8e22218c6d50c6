/*
 * Beam stretched along local Z to reach the target. Its launch and end hooks are empty, and it
 * ends duration seconds after play.
 */
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXRadiumCarbineBeam : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // Uses the same 9.84 divisor as the loading effect, so a distance of 9.84 gives Z
            // scale 1.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.84f);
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

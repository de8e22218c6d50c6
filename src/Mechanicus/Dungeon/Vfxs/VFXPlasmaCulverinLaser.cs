/*
 * Beam that reaches its target by stretching rather than travelling. Its launch and end hooks are
 * empty, and it ends a fixed duration after play.
 */
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPlasmaCulverinLaser : VFXProjectile
    {     
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // The distance is divided by 9.751, so a target 19.502 away gives Z scale 2, while X
            // and Y stay at 1.
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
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

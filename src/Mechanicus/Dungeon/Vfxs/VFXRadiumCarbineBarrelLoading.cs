/*
 * Barrel-loading effect sized by stretching along local X to the target distance. Its launch and
 * end hooks are empty, and it ends duration seconds after play.
 */
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXRadiumCarbineBarrelLoading : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            // A distance of 19.68 divided by 9.84 gives X scale 2.
            transform.localScale = new Vector3(Vector3.Distance(destination, transform.position) / 9.84f, 1, 1);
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

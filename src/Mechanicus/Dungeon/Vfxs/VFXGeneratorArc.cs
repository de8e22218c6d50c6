/*
 * Beam projectile that is stretched along local Z to reach its destination. It has no launch or
 * projectile-end behaviour, and its lifetime is set only by DefineEnd.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGeneratorArc : VFXProjectile
    {
        /// <summary>
        /// Z scale is distance divided by 9.751, so a target 19.502 units away gives a scale of 2.
        /// </summary>
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // scale beam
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
            // End is queued duration after DefineEnd, whether or not anything reached the target.
            TimeManager.Delay(duration, End);
        }
    }
}

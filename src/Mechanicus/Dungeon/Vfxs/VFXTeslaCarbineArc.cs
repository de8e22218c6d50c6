/*
 * Arc projectile that stays hidden until launched, is stretched along local Z to reach its target,
 * and ends duration after DefineEnd.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineArc : VFXProjectile
    {
        protected override void Awake()
        {
            base.Awake();
            // Deactivated in Awake so the arc is not visible until LaunchProjectile turns it back
            // on.
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Example: a target 19.502 units away gives a Z scale of 19.502 / 9.751 = 2.
        /// </summary>
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // scale beam
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
        }

        protected override void LaunchProjectile()
        {
            gameObject.SetActive(true);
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

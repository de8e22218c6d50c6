/*
 * Beam stretched along local Z to the target, so a distance of 19.502 gives scale 2, and its
 * launch hook is empty. After duration seconds it stops every particle system in particles without
 * clearing them, so live particles can fade out, and it ends 1.5 s later.
 */
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSolarAtomiserLaser : VFXProjectile
    {     
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
        }

        protected override void LaunchProjectile()
        {

        }

        protected override void DefineEnd()
        {
            TimeManager.Delay(duration, StopLaser);
        }

        void StopLaser()
        {
            foreach (ParticleSystem particle in particles)
            {
                particle.Stop(false);
            }

            TimeManager.Delay(1.5f, End);
        }
    }
}

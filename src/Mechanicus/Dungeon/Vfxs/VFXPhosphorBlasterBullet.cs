/*
 * After the flight ends, a 0.3 s pause comes before the bullet and explosion particles are stopped
 * and cleared. End follows 2 s later.
 */
using ZenveVik.TimeManager;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlasterBullet : VFXProjectile
    {
        [SerializeField] private ParticleSystem bullet;
        [SerializeField] private ParticleSystem explosion;

        protected override void ProjectileEnd()
        {
            TimeManager.Delay(0.3f, HideBullet);
        }

        void HideBullet()
        {
            // Passing false acts on this particle system alone and leaves child systems untouched.
            bullet.Stop(false);
            bullet.Clear(false);

            explosion.Stop(false);
            explosion.Clear(false);

            TimeManager.Delay(2f, End);
        }
    }
}

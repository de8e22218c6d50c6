/*
 * When the flight ends, waits 0.3 s, then stops and clears the bullet and explosion particle
 * systems. It calls End 2 s later, 2.3 s in all.
 */
using ZenveVik.TimeManager;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyPhosphorBlasterBullet : VFXProjectile
    {
        [SerializeField] private ParticleSystem bullet;
        [SerializeField] private ParticleSystem explosion;

        protected override void ProjectileEnd()
        {
            TimeManager.Delay(0.3f, HideBullet);
        }

        void HideBullet()
        {
            // Passing false limits Stop and Clear to this system and leaves its children alone.
            bullet.Stop(false);
            bullet.Clear(false);

            explosion.Stop(false);
            explosion.Clear(false);

            TimeManager.Delay(2f, End);
        }
    }
}

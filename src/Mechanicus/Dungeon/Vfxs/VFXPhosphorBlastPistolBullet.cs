/*
 * When the flight ends, waits 0.3 s, then stops and clears only the bullet particle system,
 * children excluded. It calls End 2 s after that.
 */
using ZenveVik.TimeManager;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlastPistolBullet : VFXProjectile
    {
        [SerializeField] private ParticleSystem bullet;

        protected override void ProjectileEnd()
        {
            TimeManager.Delay(0.3f, HideBullet);
        }

        void HideBullet()
        {
            bullet.Stop(false);
            bullet.Clear(false);

            TimeManager.Delay(2f, End);
        }
    }
}

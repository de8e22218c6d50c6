/*
 * Ends a particle bullet in two delayed steps once its flight is over. After 0.3 s its bullet
 * particles are stopped and cleared at once, and after 2 s more the effect itself ends.
 */
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using DG.Tweening;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorSerpentaBullet : VFXProjectile
    {
        [SerializeField]
        ParticleSystem bullet;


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

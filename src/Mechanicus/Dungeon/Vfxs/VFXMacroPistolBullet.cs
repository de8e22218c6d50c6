/*
 * Bullet type that relies wholly on VFXProjectile, with no overrides.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXMacroPistolBullet : VFXProjectile
    {
    }
}

/*
 * Impact explosion type that has no members beyond the VFX base.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlastPistolHitExplosion : VFX
    {
    }
}

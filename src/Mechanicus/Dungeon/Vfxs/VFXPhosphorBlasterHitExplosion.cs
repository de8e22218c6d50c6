/*
 * Hit explosion type with no members beyond the VFX base.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlasterHitExplosion : VFX
    {
    }
}

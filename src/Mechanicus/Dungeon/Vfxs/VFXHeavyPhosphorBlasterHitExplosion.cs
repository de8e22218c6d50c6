/*
 * Hit explosion type with no members of its own beyond VFX.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyPhosphorBlasterHitExplosion : VFX
    {
    }
}

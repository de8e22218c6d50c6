/*
 * Impact explosion type that adds nothing to the VFX base.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXMacroPistolHitExplosion : VFX
    {
    }
}

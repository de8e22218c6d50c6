/*
 * Barrel effect type with no members beyond the VFX base.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXMacroPistolBarrel : VFX
    {
    }
}

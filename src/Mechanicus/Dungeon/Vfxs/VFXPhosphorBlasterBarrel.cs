/*
 * Barrel effect type; all of its behaviour comes from VFX.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPhosphorBlasterBarrel : VFX
    {
    }
}

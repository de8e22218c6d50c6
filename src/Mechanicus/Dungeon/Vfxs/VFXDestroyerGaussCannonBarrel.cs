/*
 * Gauss cannon barrel effect that adds nothing to the base VFX behaviour.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXDestroyerGaussCannonBarrel : VFX
    {
    }
}

/*
 * Barrel effect with no members of its own; everything comes from VFX.
 */
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXCognisFlammerBarrel : VFX
    {
    }
}

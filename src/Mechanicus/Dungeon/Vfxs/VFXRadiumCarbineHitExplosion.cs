/*
 * Impact explosion that adds nothing to the base VFX behaviour.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXRadiumCarbineHitExplosion : VFX
    {
    }
}

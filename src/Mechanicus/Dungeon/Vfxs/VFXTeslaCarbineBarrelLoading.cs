/*
 * Barrel loading effect that adds nothing to the base VFX behaviour.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineBarrelLoading : VFX
    {
    }
}

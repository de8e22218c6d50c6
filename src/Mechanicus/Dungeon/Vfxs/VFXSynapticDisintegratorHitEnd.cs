/*
 * Hit effect that adds nothing to the base VFX behaviour.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSynapticDisintegratorHitEnd : VFX
    {
    }
}

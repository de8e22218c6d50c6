/*
 * Impact effect that relies entirely on the base VFX behaviour.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTorsionCannonHitImpact : VFX
    {

    }
}

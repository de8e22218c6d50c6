/*
 * Hit explosion effect that adds nothing to the base VFX behaviour.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTeslaCarbineHitExplosion : VFX
    {
    }
}

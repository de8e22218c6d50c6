/*
 * Explosion effect with no members of its own; everything comes from VFX.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXArcScourgeHitExplosion : VFX
    {
    }
}

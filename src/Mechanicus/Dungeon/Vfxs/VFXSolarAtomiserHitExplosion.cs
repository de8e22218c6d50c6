/*
 * Impact explosion that adds nothing to the base VFX behaviour.
 */
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSolarAtomiserHitExplosion : VFX
    {
        
    }
}

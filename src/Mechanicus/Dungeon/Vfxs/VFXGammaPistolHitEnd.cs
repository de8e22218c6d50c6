/*
 * Hit effect with no members of its own; everything comes from VFX.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGammaPistolHitEnd : VFX
    {
    }
}

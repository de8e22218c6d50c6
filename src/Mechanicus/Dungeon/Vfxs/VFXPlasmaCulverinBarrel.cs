/*
 * Muzzle effect that adds nothing to the base VFX behaviour.
 */
using UnityEngine;
using DG.Tweening;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXPlasmaCulverinBarrel : VFX
    {
    }
}

/*
 * Adds no behavior to VFX, so all playback comes from the base class.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Vfxs{
	public class VFXArcPistolBarrelLoading:VFX {}
}

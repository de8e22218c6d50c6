/*
 * Stores scene references for one fire-wave direction: a read-only VFX start point, two tiles and
 * a position limit.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtanFireWaveDirection : MonoBehaviour
	{
		[Sirenix.OdinInspector.ReadOnly]
		public Transform vfxStart;

		public Transform tile1;

		public Transform tile2;

		public float positionLimit;
	}
}

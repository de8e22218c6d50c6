/*
 * An empty component; the C'tan keeps lists of these as its static and moveable fireball spawn
 * points.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtanFireballSpawn : MonoBehaviour
	{
	}

}

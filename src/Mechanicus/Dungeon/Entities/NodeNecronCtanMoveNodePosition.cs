using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtanMoveNodePosition : MonoBehaviour
	{
	}
}

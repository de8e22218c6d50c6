/*
 * Graph that exposes its GraphTransform through a lowercase transform property.
 */
using UnityEngine;
using Pathfinding;
using Pathfinding.Util;

namespace Pathfinding {
	public interface ITransformedGraph {
		GraphTransform transform { get; }
	}
}

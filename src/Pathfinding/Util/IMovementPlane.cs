/*
 * Converts world points to 2D plane coordinates with elevation split out, and back again.
 */
using UnityEngine;

namespace Pathfinding.Util {
	public interface IMovementPlane {
		Vector2 ToPlane(Vector3 p);

		Vector2 ToPlane(Vector3 p, out float elevation);

		Vector3 ToWorld(Vector2 p, float elevation = 0);
	}
}

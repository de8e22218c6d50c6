/*
 * Chooses whether movement happens on the XZ or the XY plane.
 */
using UnityEngine;

namespace Pathfinding.RVO {
	public enum MovementPlane {
		XZ,
		XY,
	}
}

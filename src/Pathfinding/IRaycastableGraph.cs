using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// Each overload adds one thing: a start hint node, then the hit details as an out value, then
	/// a list that receives the traced nodes. Passing the node one linecast ended on as the hint
	/// for the next speeds up chained casts.
	/// </summary>
	public interface IRaycastableGraph {
		/// <summary>
		/// Perform a linecast on the graph.
		/// A linecast is just like a raycast, but and returns true as soon as something is hit.
		/// It is often great for e.g quickly checking if there is line of sight to something without checking what the actual object was.
		/// </summary>
		bool Linecast(Vector3 start, Vector3 end);

		/// <summary>
		/// Perform a linecast on the graph.
		/// A linecast is just like a raycast, but and returns true as soon as something is hit.
		/// It is often great for e.g quickly checking if there is line of sight to something without checking what the actual object was.
		///
		/// The hint parameter may be used to speed up calculations. If you perform multiple linecasts in a sequence (one after the other) you may use the node
		/// the linecast ended on as a hint as the start point of the next linecast.
		/// </summary>
		bool Linecast(Vector3 start, Vector3 end, GraphNode hint);

		/// <summary>
		/// Perform a linecast on the graph.
		/// A linecast is just like a raycast, but and returns true as soon as something is hit.
		/// It is often great for e.g quickly checking if there is line of sight to something without checking what the actual object was.
		///
		/// The hint parameter may be used to speed up calculations. If you perform multiple linecasts in a sequence (one after the other) you may use the node
		/// the linecast ended on as a hint as the start point of the next linecast.
		/// </summary>
		bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);

		/// <summary>
		/// Perform a linecast on the graph.
		/// A linecast is just like a raycast, but and returns true as soon as something is hit.
		/// It is often great for e.g quickly checking if there is line of sight to something without checking what the actual object was.
		///
		/// The hint parameter may be used to speed up calculations. If you perform multiple linecasts in a sequence (one after the other) you may use the node
		/// the linecast ended on as a hint as the start point of the next linecast.
		/// </summary>
		bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, System.Collections.Generic.List<GraphNode> trace);
	}
}

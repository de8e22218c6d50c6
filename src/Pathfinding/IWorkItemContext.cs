namespace Pathfinding {
	using UnityEngine;
	using Pathfinding.Serialization;

	/// <summary>
	/// QueueFloodFill only marks the flood fill dirty. Call EnsureValidFloodFill before reading
	/// area data, or that data may be stale.
	/// </summary>
	public interface IWorkItemContext {
		/// <summary>
		/// Mark the flood fill as dirty, and needs recalculation.
		/// This method only queues a flood fill, it will not recalculate immediately.
		/// </summary>
		void QueueFloodFill();

		/// <summary>
		/// Make sure the flood fill is up to date.
		/// If a flood fill has been queued previously, it will be calculated immediately. Otherwise this method does nothing
		/// since the flood fill must already be up to date.
		/// </summary>
		void EnsureValidFloodFill();
	}
}

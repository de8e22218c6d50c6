namespace Pathfinding {
	/// <summary>Callback to determine if a path can traverse a node or how expensive it is.</summary>
	public interface ITraversalProvider {
		/// <summary>
		/// Returns if the path can traverse that node.
		/// A traversal provider can be used to create more complex path requirements than a simple tag or traversal mask.
		/// For example some units in a game might not be able to pass over the ground in a swamp.
		/// </summary>
		bool CanTraverse(Path path, GraphNode node);

		/// <summary>
		/// Extra traversal cost for the node.
		/// Return 0 if you do not wish to modify the traversal cost (for example if you only use tags or traversal masks to restrict nodes).
		/// </summary>
		uint GetTraversalCost(Path path, GraphNode node);
	}
}

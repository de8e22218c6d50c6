namespace Pathfinding {
	/// <summary>
	/// Lower Order runs first; a modifier with Order 10 runs before one with Order 20.
	/// </summary>
	public interface IPathModifier {
		/// <summary>
		/// Execution order.
		/// Modifiers are executed in ascending order.
		/// </summary>
		int Order { get; }

		/// <summary>Called after every complete path search. Lets a modifier alter a path</summary>
		void Apply(Path path);

		/// <summary>Called immediately when a path is returned from its path calculation. Allows a modifier to alter a path in its early stages</summary>
		void PreProcess(Path path);
	}
}

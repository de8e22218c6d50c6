namespace Pathfinding {
	/// <summary>Graph debugging mode. When scanning a graph, different coloring modes can be used.\n Set #AstarPath.debugMode to the corresponding variable.</summary>
	public enum GraphDebugMode {
		/// <summary>Colors each node with the color of the area it belongs to (see AreaColors)</summary>
		Areas,
		/// <summary>
		/// Standard A* terms: G is the cost from the start, H the heuristic estimate to the target,
		/// and F equals G plus H.
		/// </summary>
		G,
		H,
		F,
		Penalty,
		Connections,
		/// <summary>Colors each node depending on tag using the tagColors setting on AstarPath</summary>
		Tags,
	}
	
	/// <summary>How much path results should be logged. See logPathResults</summary>
	public enum PathLog {
		/// <summary>No path results or base log messages will be logged</summary>
		None,
		/// <summary>Only basic logs will be logged, that have minimal effect on performance. This is the default.</summary>
		Normal,
		/// <summary>Path call stacks will be logged, this has a larger impact on memory allocations</summary>
		Heavy,
		/// <summary>In game on-screen logging of all path results in a scrolling view with copy to clipboard functionality. For Debugging.</summary>
		InGame,
		/// <summary>Only logs errors and warnings</summary>
		OnlyErrors
	}
	
	/// <summary>Brief overview of how far a path has been calculated</summary>
	public enum PathCompleteState {
		/// <summary>The path has not yet been calculated or is still being calculated</summary>
		NotCalculated,
		
		
		/// <summary>The path has failed.</summary>
		Error,
		
		/// <summary>The path was successfully calculated</summary>
		Complete,
		
		/// <summary>
		/// The path was calculated, but is not complete. It's the closest possible alternative.
		/// </summary>
		Partial
	}

	/// <summary>State for a path</summary>
	public enum PathState {
		/// <summary>The path has been created but has not been calculated</summary>
		Created,
		/// <summary>The path has been put in the queue but has not been calculated yet</summary>
		PathQueue,
		/// <summary>The path is being calculated right now</summary>
		Processing,
		/// <summary>The path has been calculated and is put on return queue</summary>
		ReturnQueue,
		/// <summary>The path has been Returned and should now be in final state</summary>
		Returned,
	}
	
	/// <summary>
	/// Stop can overshoot and turn back; ContinueToExactDestination avoids that at a cost in
	/// performance.
	/// </summary>
	public enum CloseToDestinationMode {
		/// <summary>
		/// Stop as fast as possible as soon as the character is within the pickNextWaypointDist distnace from the destination.
		/// This may cause the character to stop and then turn around to face the destination if it overshot.
		/// </summary>
		Stop,
		/// <summary>Will continue to the exact destination at the cost of some performance</summary>
		ContinueToExactDestination,
	}
	
	/// <summary>
	/// How many neighbours a grid node may have.
	/// </summary>
	public enum NumNeighbours {
		/// <summary>
		/// Four allows only straight moves, Eight adds diagonals, and Six is for hexagonal layouts.
		/// </summary>
		Four,
		Eight,
		Six
	}

	/// <summary>Determines if heuristic optimization should be used</summary>
    public enum HeuristicOptimizationMode {
		None,
		Random,
		RandomSpreadOut,
		Custom
    }

	public enum ColliderType {
		Sphere,
		Capsule,
		Ray,
	}

	public enum RayDirection {
		Up,
		Down,
		Both,
	}

	/// <summary>
	/// From (0,0) to (3,4), Manhattan gives 7 and Euclidean gives 5; None sets the estimate to
	/// zero, which makes the search behave like Dijkstra.
	/// </summary>
	public enum Heuristic {
		Manhattan,
		DiagonalManhattan,
		Euclidean,
		None,
	}

	/// <summary>
	/// Values combine like bits: SeparateAndUnityInit 3 is SeparateThread 1 plus UnityInit 2, and
	/// UnityPost takes bit 4.
	/// </summary>
	public enum GraphUpdateThreading {
		UnityThread = 0,
		SeparateThread = 1,
		UnityInit = 2,
		UnityPost = 4,
		SeparateAndUnityInit = 3,
	}

	public delegate void OnGraphDelegate (NavGraph graph);

	/// <summary>
	/// Callback invoked with the finished Path.
	/// </summary>
	public delegate void OnPathDelegate (Path p);

	public delegate void OnScanDelegate (AstarPath script);

	public delegate void OnScanStatus (Progress progress);
}

using System.Collections.Generic;
using Pathfinding.Serialization;

namespace Pathfinding {
	public interface IGraphInternals {
		/// <summary>Called when the graph is removed</summary>
		void OnDestroy();

		/// <summary>
		/// Kept apart from OnDestroy, which covers removing the whole graph. PostDeserialization
		/// runs only after every node is deserialized, so links between nodes belong there.
		/// </summary>
		void DestroyAllNodes();

		/// <summary>
		/// Called to scan the graph.
		/// The task should yield Progress objects regularly to show progress in the scan progress bar.
		/// </summary>
		IEnumerable<Progress> ScanInternal();

		/// <summary>Called to serialize node data</summary>
		void SerializeExtraInfo(GraphSerializationContext ctx);

		/// <summary>Called to deserialize node data</summary>
		void DeserializeExtraInfo(GraphSerializationContext ctx);

		/// <summary>Called after deserializing all nodes, can be used to set up dependencies between nodes</summary>
		void PostDeserialization(GraphSerializationContext ctx);

		/// <summary>Called to deserialize settings</summary>
		void DeserializeSettingsCompatibility(GraphSerializationContext ctx);
	}
}

/*
 * Breadth-first search over field-of-view nodes that follows only each node's own BFS links, with
 * no setup step and no extra nodes added.
 */
using System.Collections.Generic;
using ZenveVik.Utils.BFS;

namespace ZenveVik.FOV {
	public class BFSFOVNode<T> : BFS<T> where T : class, IFOVNode, IBFSNode<T> {
		public BFSFOVNode(T start) : base(start) {}

		protected override void Setup() {}

		protected override HashSet<T> GetConnectedNodes(T node) {
			return node.GetBFSConnectedNodes();
		}

		protected override IEnumerable<T> GetAdditionnalNodes(BFSData<T> data) {
			yield break;
		}
	}
}

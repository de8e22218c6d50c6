/*
 * Computes and caches which nodes each viewer can see. AddSource finds or creates the FOVSource
 * for an object, pushes its owner, start nodes and range into it, and recalculates. It then
 * rebuilds the owner's cached set as the union of all sources sharing that owner. A source's
 * visible set comes from a breadth-first walk out to its range from each start node, keeping only
 * nodes whose straight line from that start node crosses no blocking obstacle. All state is static
 * and shared per node type T.
 */
using System.Collections.Generic;
using ZenveVik.Utils.BFS;
using UnityEngine;

namespace ZenveVik.FOV {
	// Generic Fov
	public static class FOVManager<T> where T : class, IFOVNode, IBFSNode<T> {
		/// <summary>
		/// One entry per source object, matched by reference in linear scans; entries are created
		/// by GetSource and nothing here removes them.
		/// </summary>
		private static readonly List<FOVSource<T>> sources = new List<FOVSource<T>>();

		private static readonly Dictionary<IFOVOwner, HashSet<T>> cachedFows = new Dictionary<IFOVOwner, HashSet<T>>();

		public static void Initialize() {
		}

		public static void AddSource(IFOVSource<T> obj, int range) {
			FOVSource<T> source = GetSource(obj);
			source.SetOwner(obj.GetFOVOwner());
			source.SetSourceNodes(obj.GetFOVSourceNodes());
			source.SetRange(range);
			source.Calculate();

			HashSet<T> hashSet = new HashSet<T>();
			foreach(FOVSource<T> source2 in sources) {
				if(source2.Owner != obj.GetFOVOwner())
					continue;

				// A new set is built on every call, so the cache holds the union of the owner's
				// sources after the latest AddSource; sources seeing {A,B} and {B,C} give {A,B,C}.
				hashSet.UnionWith(source2.visibleNodes);
			}

			if(!cachedFows.ContainsKey(obj.GetFOVOwner()))
				cachedFows.Add(obj.GetFOVOwner(), hashSet);
			else
				cachedFows[obj.GetFOVOwner()] = hashSet;
		}

		/// <summary>
		/// Returns the cached set itself, not a copy, so a caller that changes it changes the
		/// cache; an unknown owner gets a fresh empty set.
		/// </summary>
		public static HashSet<T> GetFOV(IFOVOwner owner) {
			if(cachedFows.ContainsKey(owner))
				return cachedFows[owner];
			return new HashSet<T>();
		}

		public static HashSet<T> GetFOV(IFOVSource<T> obj) {
			FOVSource<T> source = null;
			foreach(FOVSource<T> s in sources) {
				if(s.obj != obj)
					continue;

				source = s;
				break;
			}

			if(source == null) {
				return new HashSet<T>();
			}

			return source.visibleNodes;

		}

		private static FOVSource<T> GetSource(IFOVSource<T> obj) {
			foreach(FOVSource<T> source in sources) {
				if(source.obj == obj)
					return source;
			}

			FOVSource<T> newFov = new FOVSource<T>(obj);
			sources.Add(newFov);
			return newFov;
		}

		public static bool IsNodeVisible(IFOVSource<T> obj, T end) {
			FOVSource<T> source = null;
			foreach(FOVSource<T> s in sources) {
				if(s.obj != obj)
					continue;

				source = s;
				break;
			}

			if(source == null) {
				return false;
			}

			// A node outside the owner's cached field of view fails at once, before any raycast.
			if(!IsNodeVisible(source.Owner, end))
				return false;

			// The node counts as visible if any one start node has a line to it that no blocking
			// obstacle crosses; obstacles reporting not blocking are ignored.
			foreach(T node in source.SourceNodes) {
				RaycastHit[] hits = Physics.RaycastAll(node.Position, end.Position - node.Position, Vector3.Distance(end.Position, node.Position));

				bool bFound = false;
				for(int i = 0; i < hits.GetLength(0); i++) {
					IFOVObstacle component = hits[i].transform.GetComponent<IFOVObstacle>();
					if(component == null || !component.IsBlockingFOV())
						continue;

					bFound = true;
				}

				if(bFound == false)
					return true;
			}

			return false;
		}

		public static bool IsNodeVisible(IFOVOwner owner, T node) {
			if(GetFOV(owner).Contains(node))
				return true;

			return false;
		}
	}


	public class FOVSource<T> where T : class, IFOVNode, IBFSNode<T> {
		public readonly IFOVSource<T> obj;
		private float range;

		private HashSet<T> sourceNodes = new HashSet<T>();

		private bool needCalculate;

		public readonly HashSet<T> visibleNodes = new HashSet<T>();

		public FOVSource(IFOVSource<T> obj) {
			this.obj = obj;
		}

		public IFOVOwner Owner { get; private set; }

		public HashSet<T> SourceNodes {
			get { return sourceNodes; }
		}

		public void SetOwner(IFOVOwner value) {
			if(Owner == value)
				return;

			Owner = value;
			needCalculate = true;
		}

		/// <summary>
		/// The start nodes count as unchanged when every new node is already held and the counts
		/// match: {A,B} then {B,A} keeps the result, while {A} replaces it. The caller's set is
		/// kept by reference.
		/// </summary>
		public void SetSourceNodes(HashSet<T> values) {
			bool sameSourceNodes = true;
			foreach(T node0 in values) {
				if(sourceNodes.Contains(node0)) {
					continue;
				}

				sameSourceNodes = false;
			}

			if(sameSourceNodes && values.Count == sourceNodes.Count)
				return;

			sourceNodes = values;
			needCalculate = true;
		}

		public void SetRange(float value) {
			if(range == value)
				return;

			range = value;
			needCalculate = true;
		}

		public void Calculate() {
			if(!needCalculate)
				return;

			visibleNodes.Clear();
			// Reused for every ray, so at most ten hits are examined per ray.
			RaycastHit[] raycastHits = new RaycastHit[10];
			foreach(T sourceNode in sourceNodes) {
				BFSFOVNode<T> bfs = new BFSFOVNode<T>(sourceNode);
				bfs.returnStart = false;
				bfs.distance = range;
				bfs.Calculate();

				// The start node is added directly, since returnStart is cleared on the search.
				visibleNodes.Add(bfs.Start);
				foreach(T node1 in bfs.GetNodes()) {
					// Nodes already accepted through an earlier start node skip the raycast.
					if(visibleNodes.Contains(node1))
						continue;

					int amountHits = Physics.RaycastNonAlloc(sourceNode.Position, node1.Position - sourceNode.Position, raycastHits, Vector3.Distance(node1.Position, sourceNode.Position));

					bool bFound = false;
					for(int i = 0; i < amountHits; i++) {
						IFOVObstacle component = raycastHits[i].transform.GetComponent<IFOVObstacle>();
						if(component == null || !component.IsBlockingFOV())
							continue;

						bFound = true;
					}

					if(bFound)
						continue;

					visibleNodes.Add(node1);
				}
			}
		}
	}
}

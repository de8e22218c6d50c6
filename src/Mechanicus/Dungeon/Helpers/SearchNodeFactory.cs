/*
 * Static lookups over nodes. It offers a copied list of all nodes, a lazily filtered sequence of
 * those passing SearchAllConstraints.Active, and Guid lookups through Nodes.GetObject. The generic
 * variant returns a component of the node it finds.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchNodeFactory
	{
		public static ICollection<Node> GetAll()
		{
			return new List<Node>(Nodes.GetAll());
		}

		public static IEnumerable<Node> GetAllActive()
		{
			foreach (var node in Nodes.GetAll())
			{
				// Filtering happens during enumeration, so the nodes are read when the result is
				// iterated, not when the method is called.
				if (!SearchAllConstraints.Active(node)) continue;
				yield return node;
			}
		}

		[CanBeNull]
		public static T GetNode<T>(System.Guid guid) where T : INode
		{
			var node = Nodes.GetObject(guid);
			// A missing Guid returns default(T), which is null for reference types, without
			// calling GetComponent.
			if (node == null) return default(T);
			return node.GetComponent<T>();
		}

		[CanBeNull]
		public static Node GetNode(System.Guid guid)
		{
			return Nodes.GetObject(guid);
		}
	}
}

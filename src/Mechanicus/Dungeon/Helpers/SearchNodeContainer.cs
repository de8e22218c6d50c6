/*
 * Node search container that also keeps a Guid index built from each node's UniqueId. Add, Remove,
 * Clean and Clear keep that index in step, so GetObject finds a node by Guid without scanning.
 * GetAllInteractives filters the base objects list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Entities;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchNodeContainer : SearchContainer<Node>
	{	
		private Dictionary<Guid, Node> nodes = new Dictionary<Guid, Node>();

		public override void Add(Node obj)
		{
			base.Add(obj);
			// A node without a UniqueId stays in the base container but is never indexed, so
			// GetObject cannot find it.
			if (obj.UniqueId == null) return;
			Node node;
			// The first node registered under a Guid keeps the slot, and a later node with the
			// same Guid is not indexed.
			if (!nodes.TryGetValue(obj.UniqueId.GetGuid(), out node))
			{
				nodes.Add(obj.UniqueId.GetGuid(), obj);
			}
		}

		public override void Remove(Node obj)
		{
			base.Remove(obj);
			if (obj.UniqueId == null) return;
			Node node;
			if (nodes.TryGetValue(obj.UniqueId.GetGuid(), out node))
			{
				nodes.Remove(obj.UniqueId.GetGuid());
			}
		}

		public override void Clean()
		{
			base.Clean();
			// Keys are copied with ToList, because removing entries while enumerating the
			// dictionary itself would throw.
			foreach (var key in nodes.Keys.ToList())
			{
				if (nodes[key] == null)
				{
					nodes.Remove(key);
				}
			}
		}

		public override void Clear()
		{
			base.Clear();
			nodes.Clear();
		}

		/// <summary>
		/// The nodes that carry an interactive, as a copy.
		/// </summary>
		public List<Node> GetAllInteractives()
		{
			return objects.Where(node => node.GetInteractive() != null).ToList();
		}

		[CanBeNull]
		public Node GetObject(Guid guid)
		{
			// An unknown Guid leaves node at its default value, null.
			Node node;
			nodes.TryGetValue(guid, out node);
			return node;
		}
	}
}

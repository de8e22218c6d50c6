/*
 * Extends the generic search container with a per-player index. Each Add also files the object
 * under the Player its GetPlayer returns. Remove takes it out of that player's set. Clean and
 * Clear keep the index in step with the base container, so GetObjects answers a per-player query
 * with one dictionary lookup.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeNoospherableContainer : SearchContainer<INodeNoospherable>
	{
		private Dictionary<Player, HashSet<INodeNoospherable>> playerObjects = new Dictionary<Player, HashSet<INodeNoospherable>>();

		public override void Add(INodeNoospherable obj)
		{
			base.Add(obj);
			HashSet<INodeNoospherable> list;
			// A player seen for the first time gets a new empty set here. Adding the same object
			// twice leaves one entry, because a HashSet ignores duplicates.
			if (!playerObjects.TryGetValue(obj.GetPlayer(), out list))
			{
				playerObjects.Add(obj.GetPlayer(), new HashSet<INodeNoospherable>());
				list = playerObjects[obj.GetPlayer()];
			}
			list.Add(obj);
		}

		public override void Remove(INodeNoospherable obj)
		{
			base.Remove(obj);
			HashSet<INodeNoospherable> list;
			if (playerObjects.TryGetValue(obj.GetPlayer(), out list))
			{
				list.Remove(obj);
			}
		}

		public override void Clean()
		{
			base.Clean();
			foreach (var pair in playerObjects)
			{
				// Removes from every set the objects whose Equals(null) returns true. A player
				// whose set ends up empty keeps its dictionary entry.
				pair.Value.RemoveWhere(obj => obj.Equals(null));
			}
		}

		public override void Clear()
		{
			base.Clear();
			playerObjects.Clear();
		}

		public IEnumerable<INodeNoospherable> GetObjects(Player player)
		{
			var container = new List<INodeNoospherable>();
			HashSet<INodeNoospherable> list;
			if (playerObjects.TryGetValue(player, out list))
			{
				// Returns a copy, so callers can iterate it while the container changes. An
				// unknown player gets an empty list, never null.
				container = new List<INodeNoospherable>(list);
			}
			return container;
		}
	}
}

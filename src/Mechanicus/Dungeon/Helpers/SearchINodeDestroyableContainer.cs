/*
 * Keeps destroyable nodes in the base search container and also groups them by their owning
 * player, so lookups for one player skip a full scan. Add, Remove, Clean and Clear each update the
 * base store first and then the per-player sets, which keeps the two in step.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using JetBrains.Annotations;
	using UnityEngine;

	using System.Collections.Generic;
	using Dungeon.Entities;
	using ZenveVik.PathFinding;

	public class SearchINodeDestroyableContainer : SearchContainer<INodeDestroyable>
	{
		/// <summary>
		/// Per-player index. A player's key is created on that player's first Add and stays in the
		/// map even after its set becomes empty.
		/// </summary>
		private Dictionary<Player, HashSet<INodeDestroyable>> playerObjects = new Dictionary<Player, HashSet<INodeDestroyable>>();

		public SearchINodeDestroyableContainer() : base()
		{
		}

		public override void Add(INodeDestroyable obj)
		{
			base.Add(obj);

			HashSet<INodeDestroyable> objects;
			// The owner is used as the dictionary key, so GetPlayer must not return null here.
			if (!playerObjects.TryGetValue(obj.GetPlayer(), out objects))
			{
				playerObjects.Add(obj.GetPlayer(), new HashSet<INodeDestroyable>());
				objects = playerObjects[obj.GetPlayer()];
			}

			objects.Add(obj);
		}

		public override void Remove(INodeDestroyable obj)
		{
			base.Remove(obj);

			HashSet<INodeDestroyable> objects;
			if (playerObjects.TryGetValue(obj.GetPlayer(), out objects))
			{
				objects.Remove(obj);
			}
		}

		public override void Clean()
		{
			base.Clean();

			foreach (KeyValuePair<Player, HashSet<INodeDestroyable>> pair in playerObjects)
			{
				pair.Value.RemoveWhere((INodeDestroyable obj) => { return obj.Equals(null); });
			}
		}

		public override void Clear()
		{
			base.Clear();
			playerObjects.Clear();
		}

		public IEnumerable<INodeDestroyable> GetObjects(Player player)
		{
			HashSet<INodeDestroyable> objects;
			List<INodeDestroyable> p = new List<INodeDestroyable>();

			if (playerObjects.TryGetValue(player, out objects))
			{
				// Returns a copy, so callers can change the list without touching the index. A
				// player with no entry gets an empty list.
				p = new List<INodeDestroyable>(objects);
			}

			return p;
		}
	}
}

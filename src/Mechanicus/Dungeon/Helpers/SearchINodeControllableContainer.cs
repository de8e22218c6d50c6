/*
 * Keeps a per-player index of controllable units alongside the base container's storage. Each
 * override calls the base first and then updates the player dictionary, so both views change
 * together.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeControllableContainer : SearchContainer<INodeControllable>
	{
		private Dictionary<Player, HashSet<INodeControllable>> playerObjects = new Dictionary<Player, HashSet<INodeControllable>>();

		public override void Add(INodeControllable obj)
		{
			base.Add (obj);

			HashSet<INodeControllable> hashsetObj;
			// A player's set is created when the first object for that player is added.
			if (!playerObjects.TryGetValue (obj.GetPlayer (), out hashsetObj)) {
				playerObjects.Add(obj.GetPlayer(), new HashSet<INodeControllable>());
				hashsetObj = playerObjects[obj.GetPlayer()];
			}
			hashsetObj.Add(obj);
		}

		public override void Remove(INodeControllable obj)
		{
			base.Remove (obj);

			HashSet<INodeControllable> hashsetObj;
			// Objects whose player has no set are ignored, and sets left empty stay in the
			// dictionary.
			if (playerObjects.TryGetValue (obj.GetPlayer (), out hashsetObj)) {
				hashsetObj.Remove (obj);
			}
		}

		public override void Clean()
		{
			base.Clean ();

			foreach (var player in playerObjects)
				player.Value.RemoveWhere (obj => obj.Equals (null));
		}

		public override void Clear()
		{
			base.Clear ();
			playerObjects.Clear ();
		}

		public IEnumerable<INodeControllable> GetObjects(Player player)
		{
			HashSet<INodeControllable> hashSet;
			List<INodeControllable> list = new List<INodeControllable> ();
			// A copy is returned, so callers can change the list without touching the index; an
			// unknown player gets an empty list.
			if (playerObjects.TryGetValue(player, out hashSet))
				list = new List<INodeControllable>(hashSet);
			return list;
		}
	}
}

/*
 * Search over noosphere nodes that can be narrowed to those whose faction relates to one player's
 * faction in the ways chosen.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using UnityEngine;

	using System.Collections.Generic;
	using System.Linq;
	using Dungeon.Entities;
	using static Mechanicus.Dungeon.Config.Search;

	public class SearchINodeNoospherable : Search<INodeNoospherable>
	{
		private readonly Player player;
		private List<Faction.RELATION_TYPE> relations = new List<Faction.RELATION_TYPE>();

		public SearchINodeNoospherable() : this(null)
		{
		}

		public SearchINodeNoospherable(Player player)
		{
			this.player = player;
		}

		public void AddConstraint(params Faction.RELATION_TYPE[] relations)
		{
			for (int i = 0; i < relations.GetLength(0); ++i)
			{
				this.relations.Add(relations[i]);
			}
		}

		protected override IEnumerable<INodeNoospherable> GetObjects()
		{
			// Only a single SAME relation can use the per-player list. Any other combination needs
			// the full list, filtered by Check.
			if (player != null && relations.Count == 1 && relations[0] == Faction.RELATION_TYPE.SAME)
			{
				return INodeNoospherables.GetObjects(player);
			}

			return INodeNoospherables.GetAll();
		}

		protected override bool Check(INodeNoospherable obj)
		{
			// With a player set but no relations added, every node is rejected. Without a player,
			// every node passes.
			if (player != null && !relations.Contains(player.Faction.Compare(obj.GetPlayer().Faction)))
			{
				return false;
			}

			return true;
		}
	}
}

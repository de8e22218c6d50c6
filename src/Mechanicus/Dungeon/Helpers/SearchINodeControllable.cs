/*
 * Search over controllable nodes that can be filtered by faction relation to a given player.
 * Relations are added through AddConstraint. When the only relation is SAME, the search fetches
 * that player's own objects directly instead of scanning all of them. Check then keeps an object
 * only if the relation between the player's faction and the object's owner's faction is one of
 * those added.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchINodeControllable : Search<INodeControllable>
    {
        /// <summary>
        /// A null player turns off relation filtering, and the search scans every controllable.
        /// </summary>
        private readonly Player player;
        private List<Faction.RELATION_TYPE> relations = new List<Faction.RELATION_TYPE>();

        public SearchINodeControllable() : this(null)
        {
        }

        public SearchINodeControllable(Player player)
        {
            this.player = player;
        }

        /// <summary>
        /// Relations accumulate across calls, and repeated values are stored again.
        /// </summary>
        public void AddConstraint(params Faction.RELATION_TYPE[] relations)
        {
            for (int a = 0; a < relations.GetLength(0); ++a)
            {
                this.relations.Add(relations[a]);
            }
        }

        protected override IEnumerable<INodeControllable> GetObjects()
        {
            // The shortcut applies only to exactly one SAME relation; SAME combined with anything
            // else falls back to the full list.
            if (player != null && relations.Count == 1 &&
                relations[0] == Faction.RELATION_TYPE.SAME)
            {
                return Search.INodeControllables.GetObjects(player);
            }
            return Search.INodeControllables.GetAll();
        }

        protected override bool Check(INodeControllable obj)
        {
            // With a player set but no relations added, the list is empty, so every object is
            // rejected.
            if (player != null && !relations.Contains(player.Faction.Compare(obj.GetPlayer().Faction)))
            {
                return false;
            }

            return true;
        }
    }
}

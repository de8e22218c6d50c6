/*
 * Filters destroyable nodes by faction relation to an optional player: Check keeps an object only
 * when comparing the player's faction with its owner's faction gives a relation added through
 * AddConstraint, and without a player every object passes.
 */
#region

using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using static Mechanicus.Dungeon.Entities.Faction;

#endregion

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchINodeDestroyable : Search<INodeDestroyable>
    {
        public SearchINodeDestroyable() : this(null) { }


        public void AddConstraint(params RELATION_TYPE[] relations)
        {
            for (var I = 0; I < relations.GetLength(0); I++)
            {
                this.relations.Add(relations[I]);
            }
        }

        private readonly Player player;
        private List<RELATION_TYPE> relations = new List<RELATION_TYPE>();

        public SearchINodeDestroyable(Player player)
        {
            this.player = player;
        }

        protected override IEnumerable<INodeDestroyable> GetObjects()
        {
            // When SAME is the only relation, the player's own objects are fetched directly; any
            // other mix scans all objects and leaves the filtering to Check.
            if (player != null && relations.Count == 1 && relations[0] == RELATION_TYPE.SAME) { return INodeDestroyables.GetObjects(player); }
            return INodeDestroyables.GetAll();
        }

        protected override bool Check(INodeDestroyable obj)
        {
            // With a player set but no relation added, relations is empty and every object is
            // rejected.
            if (player != null)
            {
                var relation = player.Faction.Compare(obj.GetPlayer().Faction);
                if (!relations.Contains(relation)) { return false; }
            }
            return true;
        }
    }
}

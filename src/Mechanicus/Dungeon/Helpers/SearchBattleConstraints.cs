/*
 * Battle-state queries built on the active, living controllables of the Necron side and the
 * Mechanicus side, each taken from DungeonManager.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchBattleConstraints
    {
        /// <summary>
        /// Remaining enemies are the Necron player's units that are active and alive.
        /// </summary>
        public static IList<INodeControllable> GetRemainingEnemies()
        {
            var enemies = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetNecron().data.player);
            return enemies;
        }

        public static bool HasAllies()
        {
            var allies = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
            if (allies.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the same ally list as HasAllies and returns true at the first techpriest found, so
        /// an empty list gives false.
        /// </summary>
        public static bool HasTechpriests()
        {
            var allies = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
            foreach (var ally in allies)
            {
                if (ally.IsTechpriest())
                {
                    return true;
                }
            }

            return false;
        }
    }
}

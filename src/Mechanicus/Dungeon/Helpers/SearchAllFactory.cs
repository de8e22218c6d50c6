/*
 * Collects every hacker that belongs to a skillable node: the servoskull of each servoskull
 * equipment it carries, then the node itself if it is a hacker.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchAllFactory
    {
        /// <summary>
        /// Built lazily with yield, so the equipment is read only when the caller enumerates.
        /// Servoskulls come before the node itself.
        /// </summary>
        public static IEnumerable<INodeHacker> GetAllNodeHackers(INodeSkillable node)
        {
            foreach (var equipmentServoSkull in node.GetEquipments().Gets<EquipmentBehaviourServoskull>())
            {
                var servoskullData = equipmentServoSkull.GetData<EquipmentBehaviourServoskullData>();
                yield return servoskullData.Servoskull;
            }

            if (node is INodeHacker nodeHacker)
            {
                yield return nodeHacker;
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Config
{
    /// <summary>
    /// The order in which the AI plays its units, by entity; units of entities not listed play
    /// last, in the order they came.
    /// </summary>
    public class NecronUnitOrderConfig : SerializedScriptableObject
    {
        public List<IEntity> order = new List<IEntity>();

        public List<INodeControllable> Order(IEnumerable<INodeControllable> units)
        {
            return units.OrderBy(unit =>
            {
                int index = order.IndexOf(unit.GetEntity());
                return index < 0 ? order.Count : index;
            }).ToList();
        }
    }
}

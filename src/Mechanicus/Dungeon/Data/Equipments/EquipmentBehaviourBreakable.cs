/*
 * Behaviour type paired with breakable data; it adds no configuration of its own.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourBreakable : EquipmentBehaviour<EquipmentBehaviourBreakableData>
    {
    }
}

/*
 * Per-instance data paired with the description behaviour; it holds no state.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments {
    public class EquipmentBehaviourDescriptionData : EquipmentBehaviourData {
	}
}

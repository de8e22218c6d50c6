/*
 * Behaviour holding the displayInSkillBar flag for an equipment.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourMainBar : EquipmentBehaviour<EquipmentBehaviourMainBarData>
    {
        public bool displayInSkillBar;
    }
}

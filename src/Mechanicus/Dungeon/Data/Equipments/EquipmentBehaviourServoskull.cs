/*
 * Behaviour holding the servoskull's data asset and a noosphere range, which GetNoosphereRadius
 * returns unchanged.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments {
    public class EquipmentBehaviourServoskull : EquipmentBehaviourCustom<EquipmentBehaviourServoskullData> {
        [SerializeField] 
        private ServoskullDataBase servoskullData;

        [SerializeField]
        private float noosphereRange;
        
        public ServoskullDataBase GetServoskullData() {
            return servoskullData;
        }

        public float GetNoosphereRadius() {
            return noosphereRange;
        }
    }
}

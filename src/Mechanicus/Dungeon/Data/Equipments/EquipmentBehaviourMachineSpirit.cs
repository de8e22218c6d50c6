/*
 * Behaviour holding the machine spirit's serialized capacity, which the paired data compares its
 * spirit level against.
 */
using ZenveVik.I2Localization;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{

    public class EquipmentBehaviourMachineSpirit : EquipmentBehaviour<EquipmentBehaviourMachineSpiritData> {
        private ILocalizable overloadName;
        private List<ILocalizable> overloadDescriptions;

        [SerializeField]
        private int maxCapacity;
        
        /// <summary>
        /// Adds nothing beyond the base setup.
        /// </summary>
        protected override void Initialize() {
            base.Initialize();
        }

        public int GetMaxCapacity() {
            return maxCapacity;
        }
    }
}

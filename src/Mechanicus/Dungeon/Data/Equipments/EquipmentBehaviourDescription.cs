/*
 * Behaviour holding localization term keys for an equipment's name and description, plus a list of
 * localizable entries. Initialize binds each entry to the owning equipment, and GetDescription
 * yields the entries in list order.
 */
using System.Collections.Generic;
using ZenveVik.I2Localization;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments {
    public class EquipmentBehaviourDescription : EquipmentBehaviour<EquipmentBehaviourDescriptionData> {
        [I2LocTermsPopup("Equipment/", "Name", null)]
        public string equipmentName;
        
        [I2LocTermsPopup("Equipment/", "Description", null)]
        public string equipmentDescription;

        [SerializeField, HideLabel]
        private List<ILocalizable> behaviourDescriptions;

        /// <summary>
        /// A null entry list is skipped, so equipment without entries still initializes.
        /// </summary>
        protected override void Initialize() {
            base.Initialize();
            if (behaviourDescriptions != null) {
                foreach (ILocalizable locItem in behaviourDescriptions) {
                    locItem.Initialize(equipment);
                }
            }
        }

        /// <summary>
        /// Yields nothing, rather than throwing, when the list is null.
        /// </summary>
        public IEnumerable<ILocalizable> GetDescription() {
            if (behaviourDescriptions != null) {
                foreach (ILocalizable locItem in behaviourDescriptions) {
                    yield return locItem;
                }
            }
        }
    }
}

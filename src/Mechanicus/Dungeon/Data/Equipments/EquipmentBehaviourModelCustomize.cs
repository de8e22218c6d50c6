/*
 * Behaviour listing object names to show and animator parameters for an equipment's model.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourModelCustomize : EquipmentBehaviour<EquipmentBehaviourModelCustomizeData> {
        [SerializeField]
        private List<string> objectsToShow;

        [SerializeField]
        private Dictionary<string, float> animatorParameters;

        /// <summary>
        /// Yields nothing when the list is null.
        /// </summary>
        public IEnumerable<string> GetObjectsToShow() {
            if (objectsToShow == null) {
                yield break;
            }
            
            foreach (string objName in objectsToShow) {
                yield return objName;
            }
        }

        /// <summary>
        /// Returns the dictionary itself, which may be null.
        /// </summary>
        [CanBeNull]
        public Dictionary<string, float> GetAnimatorParameters() {
            return animatorParameters;
        }
    }
}

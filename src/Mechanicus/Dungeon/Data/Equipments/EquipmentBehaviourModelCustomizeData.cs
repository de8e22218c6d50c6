/*
 * Per-instance animator parameters layered over those of the paired model-customize behaviour.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourModelCustomizeData : EquipmentBehaviourData {
        [SerializeField]
        private Dictionary<string, float> animatorParameters;

        /// <summary>
        /// Yields the behaviour's pairs first, then this instance's pairs. A key set in both
        /// appears twice, with the instance value last: behaviour {x:1} plus instance {x:2} yields
        /// x 1 and then x 2.
        /// </summary>
        public IEnumerable<KeyValuePair<string, float>> GetAnimatorParameters() {
            EquipmentBehaviourModelCustomize bhv = GetBehaviour<EquipmentBehaviourModelCustomize>();
            if (bhv != null && bhv.GetAnimatorParameters() != null) {
                foreach(KeyValuePair<string, float> kv in bhv.GetAnimatorParameters()) {
                    yield return kv;
                }
            }

            if (animatorParameters != null) {
                foreach (KeyValuePair<string, float> kv in animatorParameters) {
                    yield return kv;
                }
            }
        }
        
        /// <summary>
        /// Creates the dictionary on first use and overwrites an existing key, so each name holds
        /// one value per instance.
        /// </summary>
        public void AddAnimatorParameter(string name, float value) {
            if (animatorParameters == null) {
                animatorParameters = new Dictionary<string, float>();
            }

            if (animatorParameters.ContainsKey(name)) {
                animatorParameters[name] = value;
            } else {
                animatorParameters.Add(name, value);
            }
        }
    }
}

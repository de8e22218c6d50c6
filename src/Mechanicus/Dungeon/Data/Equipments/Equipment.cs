/*
 * Defines an equipment asset made of optional behaviour slots plus a list of custom behaviours,
 * edited as an Odin-serialized ScriptableObject. GetBehaviours walks the slots in a fixed order
 * and then the customs, and yields null for any empty slot. Get searches that sequence for the
 * first behaviour whose runtime type fits the requested type. EquipmentInstance reads
 * GetBehaviours to copy each non-null behaviour into its own container, so this asset acts as the
 * shared template.
 */
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Equipments
{
    /// <summary>
    /// Registers the asset type in Unity's Create asset menu under the entry "Equipment".
    /// </summary>
    [UnityEngine.CreateAssetMenu(menuName = "Equipment")]
    public class Equipment : EquipmentScriptableObject
    {
        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourDescription description;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourMainBar mainBar;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourIcon icons;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourSkillable skills;

        /// <summary>
        /// Odin's Required attribute flags this slot in the inspector when it is left empty; the
        /// other slots may stay null.
        /// </summary>
        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        [Sirenix.OdinInspector.Required]
        private EquipmentBehaviourAttributable attributes;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourTag tag;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourMachineSpirit machineSpirit;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourConsumable consumable;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourBreakable breakable;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourOwnerAttributeModifier ownerAttributes;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourOwnerBuffable ownerBuffable;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourOwnerPlayerBuffable ownerPlayerBuffable;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle]
        private EquipmentBehaviourModelCustomize modelCustomize;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle(1)]
        private EquipmentBehaviourPrice price;

        [UnityEngine.SerializeField, InspectorAttributes.NodeStyle(2)]
        private List<IEquipmentBehaviourCustom> customs;

        /// <summary>
        /// The yield order is the lookup priority for Get: a slot listed earlier shadows a later
        /// slot, or a custom behaviour, of a matching type. Empty slots come out as null, so
        /// consumers must skip nulls.
        /// </summary>
        public IEnumerable<IEquipmentBehaviour> GetBehaviours()
        {
            yield return description;
            yield return mainBar;
            yield return icons;
            yield return skills;
            yield return attributes;
            yield return tag;
            yield return machineSpirit;
            yield return consumable;
            yield return breakable;
            yield return ownerAttributes;
            yield return ownerBuffable;
            yield return ownerPlayerBuffable;
            yield return modelCustomize;
            yield return price;

            // A null customs list adds nothing after the price slot.
            if (customs != null)
            {
                foreach (var custom in customs)
                {
                    yield return custom;
                }
            }
        }

        public T Get<T>() where T : class, IEquipmentBehaviour
        {
            // The as cast turns a missing behaviour into null rather than throwing.
            return Get(typeof(T)) as T;
        }
        /// <summary>
        /// The check asks whether the behaviour's own type is assignable to the requested type, so
        /// asking for a base type or interface matches a more derived behaviour, as does the
        /// exact type.
        /// </summary>
        private IEquipmentBehaviour Get(System.Type type)
        {
            foreach (var behaviour in GetBehaviours())
            {
                // Null slots are skipped, and the loop returns on the first fit, so asking for
                // IEquipmentBehaviour returns the first non-null slot.
                if (behaviour != null && type.IsAssignableFrom(behaviour.GetType()))
                    return behaviour;
            }

            return null;
        }
    }
}

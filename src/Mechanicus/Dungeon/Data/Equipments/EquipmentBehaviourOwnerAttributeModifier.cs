/*
 * Behaviour holding a serialized attribute container for the owner. Initialize runs the base setup
 * and then caches the container's data, and GetAttributes returns that same instance.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerAttributeModifier : EquipmentBehaviour<EquipmentBehaviourOwnerAttributeModifierData>
    {
        [SerializeField]
        [InfoBox("Add buff to the owner at the initialization", InfoMessageType.Info)]
        private AttributeContainer attributes = new AttributeContainer();

        protected override void Initialize()
        {
            base.Initialize();
            attributes.CacheData();
        }

        public AttributeContainer GetAttributes()
        {
            return attributes;
        }
    }
}

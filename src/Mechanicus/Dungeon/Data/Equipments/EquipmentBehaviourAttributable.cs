/*
 * Equipment behaviour holding a serialized attribute container. Initialization runs the base setup
 * first and then caches the container's data. GetAttributes hands out that same container
 * instance.
 */
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourAttributable : EquipmentBehaviour<EquipmentBehaviourAttributableData>
    {
        [SerializeField]
        [InfoBox("AttributeSkillLimitUseInTurn: use to know how much skill can be used in one turn from this equipment.", InfoMessageType.Info)]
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

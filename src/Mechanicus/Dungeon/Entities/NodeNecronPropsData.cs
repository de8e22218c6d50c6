/*
 * Holds the saved state of a prop. Setup reads the name and life from a NecronProps entity,
 * resolves the INodeInteractive components of its listed objects, and sets isSetuped. Init binds
 * the node, caches attributes and initializes life. Inject carries the node, name and interactive
 * list, which are not serialized, from the live object to the restored one.
 */
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeNecronPropsData : ISavedInjectable
    {
        private NodeNecronProps node;
        
        private string name;
        public AttributeModifierContainer attributes;

        public EntityLife life;
        public bool isScanned;
        public bool isSetuped;
        
        public bool isDisable;
        /// <summary>
        /// This list is not serialized, so Inject copies it from the live object.
        /// </summary>
        [System.NonSerialized] public List<INodeInteractive> nodeInteractivesToTrigger = new List<INodeInteractive>();

        public NodeNecronPropsData() {}

        public void Setup(NecronProps entity)
        {
            entity.Setup();
            attributes = new AttributeModifierContainer();

            name = entity.GetName();
            
            nodeInteractivesToTrigger = new List<INodeInteractive>();

            // A null list on the entity leaves the list empty. Otherwise there is one entry per
            // listed object, in order.
            if (entity.nodeInteractivesToTrigger != null)
            {
                foreach (var nodeInteractiveObject in entity.nodeInteractivesToTrigger)
                {
                    nodeInteractivesToTrigger.Add(nodeInteractiveObject.GetComponent<INodeInteractive>());
                }
            }

            life = entity.baseData.life;
            
            isSetuped = true;
        }

        public void Init(NodeNecronProps node)
        {
            this.node = node;
            attributes.CacheData();
            
            life.Init(node);
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var castedOldObj = oldObj as NodeNecronPropsData;
            if (castedOldObj == null)
                return;
            var castedNewObj = newObj as NodeNecronPropsData;
            if (castedNewObj == null)
                return;

            castedNewObj.node = castedOldObj.node;
            castedNewObj.name = castedOldObj.name;

            // The restored object shares the same list instance as the old one.
            castedNewObj.nodeInteractivesToTrigger = castedOldObj.nodeInteractivesToTrigger;

            // This uses this instance's node. When Inject is invoked on the new object, that is
            // the node just copied from the old one.
            life.Init(node);
        }

        public string GetName()
        {
            return LocalizationManager.GetTranslation(name, true, 0, true, false, null, null);
        }
    }
}

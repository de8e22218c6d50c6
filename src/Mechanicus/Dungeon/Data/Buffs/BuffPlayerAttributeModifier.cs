/*
 * Base for player buffs whose effect is a single Attribute of type T. Subclasses supply the value
 * and the combine type. The explicit interface methods hand out that attribute and the add and
 * remove tasks, and both tasks are typed on this generic base.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public abstract class BuffPlayerAttributeModifier<T> : BuffPlayer, IBuffPlayerAttributeModifier, IBuffTriggerAdd, IBuffTriggerRemove where T : Attribute, new() {
        [SerializeField, HideInInspector]
        private T attribute;
        
        /// <summary>
        /// The attribute is created only on the first call. Guid, value and type are then
        /// overwritten on every call, so callers always get the same instance carrying the current
        /// subclass values.
        /// </summary>
        Attribute IBuffPlayerAttributeModifier.GetAttribute() {
            if (attribute == null) {
                attribute = new T();
            }
            attribute.SetGuid(GetGuid());
            attribute.SetValue(GetAttributeValue());
            attribute.SetType(GetAttributeType());
            return attribute;
        }
        
        public abstract float GetAttributeValue();
        protected abstract Attribute.TYPE GetAttributeType();

        ITaskBuff IBuffTriggerAdd.GetTask() {
            return new TaskBuffPlayerAttributeModifierAdd<BuffPlayerAttributeModifier<T>>();
        }

        ITaskBuff IBuffTriggerRemove.GetTask() {
            return new TaskBuffPlayerAttributeModifierRemove<BuffPlayerAttributeModifier<T>>();
        }
    }
}

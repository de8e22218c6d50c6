/*
 * Physical counterpart of the energetic damage-reduction buff. All of its behaviour comes from the
 * attribute-modifier base, which reads the value and type below each time the attribute is
 * requested.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Adds reduiceDamage through the physical-decrease attribute type.
    /// </summary>
    public class BuffPlayerReduceDamagePhysicalTaken : BuffPlayerAttributeModifier<AttributeReceiveDamagePhysicalDecrease> {
        [SerializeField]
        private int reduiceDamage;
        
        /// <summary>
        /// Copies reduiceDamage so the clone reports the same attribute value.
        /// </summary>
        public override object Clone() {
            BuffPlayerReduceDamagePhysicalTaken clone = (BuffPlayerReduceDamagePhysicalTaken)base.Clone();
            clone.reduiceDamage = reduiceDamage;
            return clone;
        }
        
        public override float GetAttributeValue() {
            return reduiceDamage;
        }
        
        protected override Attribute.TYPE GetAttributeType() {
            return Attribute.TYPE.ADD;
        }
    }
}

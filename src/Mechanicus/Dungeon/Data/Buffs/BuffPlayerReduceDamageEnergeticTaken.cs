/*
 * Player buff that feeds its serialized reduiceDamage into an energetic receive-damage decrease
 * attribute, combined as ADD, through the shared attribute-modifier base.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerReduceDamageEnergeticTaken : BuffPlayerAttributeModifier<AttributeReceiveDamageEnergeticDecrease> {
        [SerializeField]
        private int reduiceDamage;
        
        public override object Clone() {
            BuffPlayerReduceDamageEnergeticTaken clone = (BuffPlayerReduceDamageEnergeticTaken)base.Clone();
            clone.reduiceDamage = reduiceDamage;
            return clone;
        }
        
        /// <summary>
        /// The int is widened to float, so 3 becomes an attribute value of 3.0.
        /// </summary>
        public override float GetAttributeValue() {
            return reduiceDamage;
        }
        
        protected override Attribute.TYPE GetAttributeType() {
            return Attribute.TYPE.ADD;
        }
    }
}

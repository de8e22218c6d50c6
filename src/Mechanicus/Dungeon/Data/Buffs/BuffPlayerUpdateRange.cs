/*
 * Player buff that adds its serialized range to the range attribute with ADD, through the
 * attribute-modifier base.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateRange : BuffPlayerAttributeModifier<AttributeRange> {
        [SerializeField]
        private int range;
        
        public override object Clone() {
            BuffPlayerUpdateRange clone = (BuffPlayerUpdateRange)base.Clone();
            clone.range = range;
            return clone;
        }
        
        public override float GetAttributeValue() {
            return range;
        }
        
        protected override Attribute.TYPE GetAttributeType() {
            return Attribute.TYPE.ADD;
        }

        /// <summary>
        /// Returns the raw int, unlike GetAttributeValue, which widens it to float.
        /// </summary>
        public int GetRange() {
            return range;
        }
    }
}

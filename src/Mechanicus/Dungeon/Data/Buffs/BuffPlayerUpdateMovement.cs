/*
 * Player buff that adds movement to the maximum movement-range attribute with ADD, through the
 * attribute-modifier base.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateMovement : BuffPlayerAttributeModifier<AttributeMovementRangeMax> {
        public int movement;

        public override object Clone() {
            BuffPlayerUpdateMovement clone = (BuffPlayerUpdateMovement)base.Clone();
            clone.movement = movement;
            return clone;
        }
        
        /// <summary>
        /// Widened to float, so movement 2 becomes 2.0.
        /// </summary>
        public override float GetAttributeValue() {
            return movement;
        }
        
        protected override Attribute.TYPE GetAttributeType() {
            return Attribute.TYPE.ADD;
        }
    }
}

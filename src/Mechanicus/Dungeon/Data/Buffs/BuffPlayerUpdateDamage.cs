/*
 * Player buff that adds damage to the damage attribute with ADD. The attribute-modifier base
 * builds the attribute and its add and remove tasks.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateDamage : BuffPlayerAttributeModifier<AttributeDamage> {
        [SerializeField]
        public int damage;
        
        public override object Clone() {
            BuffPlayerUpdateDamage clone = (BuffPlayerUpdateDamage)base.Clone();
            clone.damage = damage;
            return clone;
        }
        
        /// <summary>
        /// Widened to float, so damage 4 becomes 4.0.
        /// </summary>
        public override float GetAttributeValue() {
            return damage;
        }
        
        protected override Attribute.TYPE GetAttributeType() {
            return Attribute.TYPE.ADD;
        }
    }
}

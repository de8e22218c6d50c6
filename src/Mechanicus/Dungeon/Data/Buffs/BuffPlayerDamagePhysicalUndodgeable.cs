/*
 * An attribute-modifier player buff that targets AttributeDamagePhysicalUndodgeable with a fixed
 * additive value.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Attribute = Mechanicus.Dungeon.Data.Attributes.Attribute;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerDamagePhysicalUndodgeable : BuffPlayerAttributeModifier<AttributeDamagePhysicalUndodgeable> {
		public BuffPlayerDamagePhysicalUndodgeable() {
			
		}

		/// <summary>
		/// A constant 1, applied as ADD, so each instance adds one to the attribute.
		/// </summary>
		public override float GetAttributeValue() {
			return 1;
		}

		protected override Attribute.TYPE GetAttributeType() {
			return Attribute.TYPE.ADD;
		}
	}
}

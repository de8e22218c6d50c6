/*
 * A single-instance buff holding a serialized damage amount. It lazily builds an additive
 * AttributeDamage tagged with the buff's own guid.
 */
using System;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using Attribute = Mechanicus.Dungeon.Data.Attributes.Attribute;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffServoskullTpBuff : Buff, IBuffSingleton {
		[SerializeField]
		private int nbDmg;
		
		public BuffServoskullTpBuff() {

		}

		public int GetNbDmg() {
			return this.nbDmg;
		}

		/// <summary>
		/// Static, so the cached attribute is shared across instances and clones.
		/// </summary>
		private static AttributeDamage attrDamage;
		
		/// <summary>
		/// Built once, from the first caller's nbDmg and GetGuid. Later calls return that cached
		/// object unchanged, whatever the calling instance holds.
		/// </summary>
		public AttributeDamage GetAttributeDamage() {
			if (attrDamage != null) {
				return attrDamage;
			}
			
			attrDamage = new AttributeDamage(this.nbDmg);
			attrDamage.SetGuid(this.GetGuid());
			attrDamage.SetType(Attribute.TYPE.ADD);
			
			return attrDamage;
		}

		public override object Clone() {
			var buff = (BuffServoskullTpBuff) base.Clone();

			buff.nbDmg = this.nbDmg;

			return buff;
		}
	}
}

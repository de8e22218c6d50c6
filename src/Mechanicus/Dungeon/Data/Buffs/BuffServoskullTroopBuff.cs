/*
 * A single-instance buff holding three serialized bonuses, each paired with its own guid: damage,
 * maximum movement range and critical. Each getter lazily builds an additive attribute from its
 * amount and guid. Clone copies all six fields.
 */
using System;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using Attribute = Mechanicus.Dungeon.Data.Attributes.Attribute;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffServoskullTroopBuff : Buff, IBuffSingleton {
		/// <summary>
		/// Each amount has its own guid, so the three attributes can be told apart by guid.
		/// </summary>
		[SerializeField]
		private int nbDmg;
		[SerializeField]
		private Guid dmgGuid;

		[SerializeField]
		private float nbMove;
		[SerializeField]
		private Guid moveGuid;

		[SerializeField]
		private int nbCritical;
		[SerializeField]
		private Guid criticalGuid;
		
		public BuffServoskullTroopBuff() {

		}

		public int GetNbDmg() {
			return this.nbDmg;
		}

		public float GetNbMove() {
			return this.nbMove;
		}
		
		public int GetNbCritical() {
			return this.nbCritical;
		}

		/// <summary>
		/// Static caches, one per attribute kind, shared by all instances. Each fills independently
		/// on its own getter's first call and keeps the amount and guid of the instance that called
		/// first.
		/// </summary>
		private static AttributeDamage attrDamage;
		private static AttributeMovementRangeMax attrMove;
		private static AttributeCritical attrCritical;
		
		public AttributeDamage GetAttributeDamage() {
			if (attrDamage != null) {
				return attrDamage;
			}
			
			attrDamage = new AttributeDamage(this.nbDmg);
			attrDamage.SetGuid(this.dmgGuid);
			attrDamage.SetType(Attribute.TYPE.ADD);
			
			return attrDamage;
		}
		
		/// <summary>
		/// Uses the float nbMove and moveGuid. For example, nbMove 1.5 gives an additive 1.5 on the
		/// maximum movement range.
		/// </summary>
		public AttributeMovementRangeMax GetAttributeMovement() {
			if (attrMove != null) {
				return attrMove;
			}
			
			attrMove = new AttributeMovementRangeMax(this.nbMove);
			attrMove.SetGuid(this.moveGuid);
			attrMove.SetType(Attribute.TYPE.ADD);
			
			return attrMove;
		}
		
		public AttributeCritical GetAttributeCritical() {
			if (attrCritical != null) {
				return attrCritical;
			}
			
			attrCritical = new AttributeCritical(this.nbCritical);
			attrCritical.SetGuid(this.criticalGuid);
			attrCritical.SetType(Attribute.TYPE.ADD);
			
			return attrCritical;
		}

		public override object Clone() {
			var buff = (BuffServoskullTroopBuff)base.Clone();

			buff.nbDmg = this.nbDmg;
			buff.dmgGuid = this.dmgGuid;
			buff.nbMove = this.nbMove;
			buff.moveGuid = this.moveGuid;
			buff.nbCritical = this.nbCritical;
			buff.criticalGuid = this.criticalGuid;

			return buff;
		}
	}
}

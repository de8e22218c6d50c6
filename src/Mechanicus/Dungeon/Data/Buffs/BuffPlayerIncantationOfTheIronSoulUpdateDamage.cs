/*
 * A player buff that owns a general damage increase. GetBuff wraps damageAdded in a
 * BuffDamageIncrease carrying an AttributeDamage modifier. The add and remove triggers return the
 * paired tasks.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using Attribute = Mechanicus.Dungeon.Data.Attributes.Attribute;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerIncantationOfTheIronSoulUpdateDamage : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
		public int damageAdded;

		[SerializeField]
		private Guid buffGuidAdded;
		
		public BuffPlayerIncantationOfTheIronSoulUpdateDamage() {
			
		}
		
		public override object Clone() {
			var buff = (BuffPlayerIncantationOfTheIronSoulUpdateDamage)base.Clone();

			buff.damageAdded = this.damageAdded;
			
			buff.buffGuidAdded = this.buffGuidAdded;

			return buff;
		}

		/// <summary>
		/// The buff and its default AttributeDamage modifier both take buffGuidAdded as their guid,
		/// so buff and modifier can be matched by one guid. For example, damageAdded 3 yields a new
		/// BuffDamageIncrease with one modifier of 3. Each call builds a new buff and modifier.
		/// </summary>
		public BuffDamageIncrease GetBuff() {
			BuffDamageIncrease buff = new BuffDamageIncrease();
			buff.SetGuid(this.buffGuidAdded);
			buff.nbTurn = -1;
			buff.AddModifier(Attribute.CreateDefault<AttributeDamage>(this.buffGuidAdded, this.damageAdded));

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffPlayerIncantationOfTheIronSoulUpdateDamageAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffPlayerIncantationOfTheIronSoulUpdateDamageRemove();
		}
	}
}

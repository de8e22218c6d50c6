/*
 * A player buff that owns an ignore-armor effect. GetBuff builds a BuffIgnoreArmor tagged with
 * buffGuidAdded, and the add and remove triggers supply the paired tasks.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerLitanyOfTheElectromancerIgnoreArmor : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
		/// <summary>
		/// Copied by Clone, but GetBuff does not read it.
		/// </summary>
		public int nbAttack;
		
		[SerializeField]
		private Guid buffGuidAdded;
		
		public BuffPlayerLitanyOfTheElectromancerIgnoreArmor() {

		}
		
		public override object Clone() {
			var buff = (BuffPlayerLitanyOfTheElectromancerIgnoreArmor)base.Clone();

			buff.nbAttack = this.nbAttack;
			
			buff.buffGuidAdded = this.buffGuidAdded;

			return buff;
		}
		
		public BuffIgnoreArmor GetBuff() {
			BuffIgnoreArmor buff = new BuffIgnoreArmor();
			buff.nbTurn = -1;
			buff.SetGuid(this.buffGuidAdded);

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffPlayerLitanyOfTheElectromancerIgnoreArmorAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffPlayerLitanyOfTheElectromancerIgnoreArmorRemove();
		}
	}
}

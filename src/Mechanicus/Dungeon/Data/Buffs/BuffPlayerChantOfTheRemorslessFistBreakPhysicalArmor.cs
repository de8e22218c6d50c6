/*
 * A player buff that owns a physical armor break. GetBuff turns armorBreak into a BuffArmorBreaker
 * tagged with buffGuidAdded, and the add and remove triggers return the paired tasks.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
		public int armorBreak;

		[SerializeField]
		private Guid buffGuidAdded;
		
		public BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor() {
			
		}
		
		public override object Clone() {
			var buff = (BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor)base.Clone();
			
			buff.armorBreak = this.armorBreak;
			
			buff.buffGuidAdded = this.buffGuidAdded;
			
			return buff;
		}

		/// <summary>
		/// Only the physical side is used: armorBreak becomes physicalDecrease and energyDecrease
		/// is fixed at 0. For example, armorBreak 2 gives physical 2 and energy 0. Every call
		/// reuses buffGuidAdded as the guid.
		/// </summary>
		public BuffArmorBreaker GetBuff() {
			BuffArmorBreaker buff = new BuffArmorBreaker();
			buff.nbTurn = -1;
			buff.physicalDecrease = this.armorBreak;
			buff.energyDecrease = 0;
			buff.SetGuid(this.buffGuidAdded);

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffPlayerChantOfTheRemorslessFistBreakPhysicalArmorAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffPlayerChantOfTheRemorslessFistBreakPhysicalArmorRemove();
		}
	}
}

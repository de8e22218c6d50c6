/*
 * A player buff that owns an energy-damage bonus. GetBuff turns damageAdded and buffGuidAdded into
 * a BuffEnergyDamage, and the add and remove triggers hand out the matching paired tasks.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
		public int damageAdded;

		[SerializeField]
		private Guid buffGuidAdded;
		
		public BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic() {
			
		}
		
		public override object Clone() {
			var buff = (BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic)base.Clone();

			buff.damageAdded = this.damageAdded;
			
			buff.buffGuidAdded = this.buffGuidAdded;

			return buff;
		}

		/// <summary>
		/// Each call returns a new BuffEnergyDamage, but every one carries the same buffGuidAdded.
		/// Buffs built by separate calls therefore share one guid, which lets the pairing match
		/// them by guid.
		/// </summary>
		public BuffEnergyDamage GetBuff() {
			BuffEnergyDamage buff = new BuffEnergyDamage();
			buff.nbTurn = -1;
			buff.damageAdded = this.damageAdded;
			buff.SetGuid(this.buffGuidAdded);

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergeticAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergeticRemove();
		}
	}
}

/*
 * A player buff that owns a physical-damage bonus. GetBuff converts damageAdded into a
 * BuffPhysicalDamage tagged with buffGuidAdded. The add and remove triggers supply the paired
 * tasks.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerCantOfTheCraftUpdateDamagePhysical : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
		public int damageAdded;

		[SerializeField]
		private Guid buffGuidAdded;
		
		public BuffPlayerCantOfTheCraftUpdateDamagePhysical() {
			
		}
		
		public override object Clone() {
			var buff = (BuffPlayerCantOfTheCraftUpdateDamagePhysical)base.Clone();

			buff.damageAdded = this.damageAdded;
			
			buff.buffGuidAdded = this.buffGuidAdded;

			return buff;
		}

		/// <summary>
		/// Builds a new instance per call. Its guid is always buffGuidAdded, so instances from
		/// separate calls share a guid, and its damageAdded overrides the default of 1.
		/// </summary>
		public BuffPhysicalDamage GetBuff() {
			BuffPhysicalDamage buff = new BuffPhysicalDamage();
			buff.nbTurn = -1;
			buff.damageAdded = this.damageAdded;
			buff.SetGuid(this.buffGuidAdded);

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffPlayerCantOfTheCraftUpdateDamagePhysicalAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffPlayerCantOfTheCraftUpdateDamagePhysicalRemove();
		}
	}
}

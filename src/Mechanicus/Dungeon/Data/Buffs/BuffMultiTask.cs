/*
 * A single-instance flag buff. The flag starts active, Use clears it, and Reset or IsActive
 * restore or read it. The begin-turn trigger hands out a TaskBuffMultiTaskReset.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffMultiTask : Buff, IBuffSingleton, IBuffTriggerBeginTurn {
		/// <summary>
		/// Starts true. Clone copies the current state, so a clone taken after Use is inactive.
		/// </summary>
		[SerializeField]
		private bool multiTaskActive = true;
		
		public BuffMultiTask() {

		}

		public void Reset() {
			this.multiTaskActive = true;
		}

		public void Use() {
			this.multiTaskActive = false;
		}
		
		public bool IsActive() {
			return this.multiTaskActive;
		}
		
		public override object Clone() {
			var buff = (BuffMultiTask)base.Clone();

			buff.multiTaskActive = this.multiTaskActive;

			return buff;
		}

		public ITaskBuff GetTask() {
			return new TaskBuffMultiTaskReset();
		}
	}
}

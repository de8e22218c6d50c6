/*
 * A player-only buff whose owner's begin-turn trigger yields a cognition-increase task for
 * cognitionPerTurn.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPlayerCognitionPerTurn : BuffPlayerOnly, IBuffPlayerTriggerBeginTurnOwner {
		public int cognitionPerTurn;
		public BuffPlayerCognitionPerTurn() {

		}

		public override object Clone() {
			var buff = (BuffPlayerCognitionPerTurn)base.Clone();

			buff.cognitionPerTurn = this.cognitionPerTurn;

			return buff;
		}

		/// <summary>
		/// The amount is passed by value when the task is built. Changing cognitionPerTurn
		/// afterwards does not alter a task already created.
		/// </summary>
		public ITaskBuff GetTask() {
			return new TaskBuffPlayerIncreaseCognition<BuffPlayerCognitionPerTurn>(this.cognitionPerTurn);
		}
	}
}

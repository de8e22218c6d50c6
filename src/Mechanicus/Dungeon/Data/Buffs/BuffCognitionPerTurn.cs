/*
 * Begin-turn buff whose task raises cognition by pointPerTurn; Clone copies that amount.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffCognitionPerTurn : Buff, IBuffTriggerBeginTurn, IBuff
	{
		public int pointPerTurn = 1;

		public ITaskBuff GetTask()
		{
			// pointPerTurn is passed by value, so a later change reaches only tasks built after
			// it.
			return new TaskBuffIncreaseCognition<BuffCognitionPerTurn>(pointPerTurn);
		}

		public override object Clone()
		{
			BuffCognitionPerTurn buffCognitionPerTurn = (BuffCognitionPerTurn)base.Clone();
			buffCognitionPerTurn.pointPerTurn = pointPerTurn;
			return buffCognitionPerTurn;
		}
	}
}

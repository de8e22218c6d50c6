/*
 * Burn buff that holds a per-turn damage and a percent chance, 25 by default. Its end-turn trigger
 * returns TaskBuffBurnEndTurn, and Clone copies both values.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffBurn : Buff, IBuffTriggerEndTurn, IBuffSingleton, IBuff
	{
		public int damagePerTurn = 1;

		public float stopPercentChance = 25f;

		ITaskBuff IBuffTriggerEndTurn.GetTask()
		{
			return new TaskBuffBurnEndTurn();
		}

		public override object Clone()
		{
			BuffBurn buffBurn = (BuffBurn)base.Clone();
			buffBurn.damagePerTurn = damagePerTurn;
			buffBurn.stopPercentChance = stopPercentChance;
			return buffBurn;
		}
	}
}

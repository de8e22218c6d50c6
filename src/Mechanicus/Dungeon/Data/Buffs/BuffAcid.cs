/*
 * Acid buff that carries a per-turn damage value. At end of turn it hands the buff system a new
 * TaskBuffAcidEndTurn, and Clone copies the damage onto the clone from base.Clone.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffAcid : Buff, IBuffTriggerEndTurn, IBuffSingleton, IBuff
	{
		public int damagePerTurn = 1;

		ITaskBuff IBuffTriggerEndTurn.GetTask()
		{
			return new TaskBuffAcidEndTurn();
		}

		public override object Clone()
		{
			BuffAcid buffAcid = (BuffAcid)base.Clone();
			buffAcid.damagePerTurn = damagePerTurn;
			return buffAcid;
		}
	}
}

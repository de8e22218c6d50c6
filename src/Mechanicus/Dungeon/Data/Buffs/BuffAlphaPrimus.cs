/*
 * Singleton buff whose add trigger returns a new TaskBuffAlphaPrimusAdd on each call.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffAlphaPrimus : Buff, IBuffSingleton, IBuffTriggerAdd, IBuff
	{
		public ITaskBuff GetTask()
		{
			return new TaskBuffAlphaPrimusAdd();
		}
	}
}

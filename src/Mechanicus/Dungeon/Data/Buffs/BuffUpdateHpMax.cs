/*
 * A buff carrying an hp amount. It returns paired TaskBuffUpdateHpAdd and TaskBuffUpdateHpRemove
 * on add and remove, and Clone copies hp.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffUpdateHpMax : Buff, IBuffTriggerAdd, IBuffTriggerRemove {
		public int hp;
		
		public BuffUpdateHpMax() {

		}

		public override object Clone() {
			var buff = (BuffUpdateHpMax) base.Clone();

			buff.hp = hp;

			return buff;
		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffUpdateHpAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffUpdateHpRemove();
		}
	}
}

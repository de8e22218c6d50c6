/*
 * Player buff carrying an hp amount, with trigger tasks for when it is added and when it is
 * removed.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateHpMax : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
        public int hp;
        
        /// <summary>
        /// Copies hp so the clone carries the same amount.
        /// </summary>
        public override object Clone() {
            BuffPlayerUpdateHpMax clone = (BuffPlayerUpdateHpMax)base.Clone();
            clone.hp = hp;
            return clone;
        }
        
        ITaskBuff IBuffTriggerAdd.GetTask() {
            return new TaskBuffPlayerUpdateHpAdd();
        }

        ITaskBuff IBuffTriggerRemove.GetTask() {
            return new TaskBuffPlayerUpdateHpRemove();
        }
    }
}

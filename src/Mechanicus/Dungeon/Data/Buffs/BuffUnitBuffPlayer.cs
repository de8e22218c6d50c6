/*
 * A buff carrying a list of player buffs. Its spawn and die triggers hand out the matching spawn
 * and die tasks.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
    public class BuffUnitBuffPlayer : Buff, IBuffTriggerSpawn, IBuffTriggerDie {
        public List<BuffPlayer> buffPlayers;
        
        public BuffUnitBuffPlayer() {

        }

        ITaskBuff IBuffTriggerSpawn.GetTask() {
            return new TaskBuffUnitBuffPlayerSpawn();
        }
        
        ITaskBuff IBuffTriggerDie.GetTask() {
            return new TaskBuffUnitBuffPlayerDie();
        }
        
        public override object Clone() {
            var buff = (BuffUnitBuffPlayer)base.Clone();
            
            // Only the reference is copied, so the clone and the source share one list, and
            // changes through either show in both.
            buff.buffPlayers = this.buffPlayers;

            return buff;
        }
    }
}

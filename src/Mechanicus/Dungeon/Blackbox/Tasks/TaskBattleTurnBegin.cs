/*
 * Begins one controllable's turn. It starts the node's battle turn, checks the room cinematic for
 * BATTLE_TURN_BEGIN, runs a turn-begin global refresh, and then checks whether the battle has
 * ended.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnBegin : Task
    {
        readonly INodeControllable nodeControllable;

        public TaskBattleTurnBegin(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskNodeBattleTurnBegin(nodeControllable.Get()));
            yield return Execute(new TaskCinematicCheck(BattleManager.room.cinematic, Cinematic.TRIGGERS.BATTLE_TURN_BEGIN));
            yield return Execute(new TaskBattleGlobalRefresh(TaskBattleGlobalRefresh.STATE.TURN_BEGIN));
            // TriggerBuffBeginTurn is passed as the end callback, so begin-turn buffs apply only
            // when the battle continues.
            yield return Execute(new TaskBattleCheckEnd(TriggerBuffBeginTurn));
        }

        /// Methods - Private
        private IEnumerator TriggerBuffBeginTurn(bool end)
        {
            // end is true on victory or defeat, and then no buffs fire.
            if (end)
                yield break;

            // The as cast gives null for a controllable that is not buffable, and that null is
            // passed on to the buff task.
            yield return Execute(new TaskINodeBuffableBeginTurn(nodeControllable as INodeBuffable));
        }
    }
}

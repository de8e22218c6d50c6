/*
 * Starts a player-controlled unit's turn. It first runs any room cinematic set to trigger before
 * playing, then focuses the given unit, and each subtask finishes before the next begins.
 */
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnPlayMe : TaskBattleTurnPlay
    {
        private readonly Entities.INodeControllable nodeControllable;
        
        public TaskBattleTurnPlayMe(Entities.INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskCinematicCheck(Data.Level.BattleManager.room.cinematic, Entities.Cinematic.TRIGGERS.BATTLE_BEFORE_PLAYING));
            yield return Execute(new TaskINodeControllableFocus(nodeControllable, true));
        }
    }
}

/*
 * Handles the turn entity that closes a full turn. It ends the full turn, raises dungeon awakening
 * by one and waits for the timeline. It then queues an action that executes this entity and one
 * reset action per turn entity, and starts a clean TaskBattleTurnEntityNext.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityEndTurn : Task
    {
        readonly TurnEntityEndTurn turnEntity;

        /// Constructors
        public TaskBattleTurnEntityEndTurn(TurnEntityEndTurn turnEntity)
        {
            this.turnEntity = turnEntity;
        }

        /// Methods - Public
        public override System.Collections.IEnumerator Execute()
        {
            yield return Execute(new TaskBattleFullTurnEnd());
            yield return Execute(new TaskDungeonAwakeIncrease(1));
            // The queue actions are added only after the full-turn end and awakening steps have
            // played.
            yield return WaitUntilTimelineEmpty.Default;

            // Recreate queues
            this.AddAction(new ActionTurnEntityExecute(BattleManager.TurnManager, turnEntity));
            foreach(ITurnEntity entity in BattleManager.TurnManager.GetTurnEntities())
            {
                // One reset action is added for every entity the turn manager currently holds.
                this.AddAction(new ActionTurnEntityReset(BattleManager.TurnManager, entity));
            }
            // Started only after all execute and reset actions are queued.
            BlackboxManager.StartCleanTask(new TaskBattleTurnEntityNext(null));
        }
    }
}

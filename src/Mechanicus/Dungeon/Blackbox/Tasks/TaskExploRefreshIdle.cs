/*
 * Decides what happens after exploration resumes. If a dungeon event is pending, it runs that
 * event's victory actions and dialog. Otherwise it triggers at most one auto-executable event in
 * the current room. When none fires, it checks idle cinematics, refreshes room events and enters
 * the idle task.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;

    public class TaskExploRefreshIdle : Task
    {
        /// <summary>
        /// Set by TriggerEvent; it limits each run to one automatic event.
        /// </summary>
        private bool eventTriggered;

        public TaskExploRefreshIdle()
        {
        }

        // EXECUTE
        public override IEnumerator Execute()
        {
            // Reset at every run.
            eventTriggered = false;
            var currentRoom = DungeonManager.map.GetRoom(DungeonManager.GetMechanicus().data.room);

            if (DungeonManager.dungeonEvent != null)
            {
                var hasVictoryActions = DungeonManager.dungeonEventActionVictory != null;
                if (hasVictoryActions)
                {
                    yield return Execute(
                        new TaskINodeDungeonEventActionTrigger(DungeonManager.dungeonEvent,
                            DungeonManager.dungeonEventActionVictory, true, false)
                            .SetIsFightVictoryAction(true));
                }

                // The victory actions may clear the pending event, so it is checked again before
                // its dialog is shown.
                if (DungeonManager.dungeonEvent == null ||
                    DungeonManager.dungeonEvent.EventDialog == null) yield break;

                yield return Execute(
                    new TaskExploEventDialog(DungeonManager.dungeonEvent, true,
                        !hasVictoryActions, false));
                yield break;
            }

            foreach (var nodeEvent in currentRoom.GetNodeEvents()) yield return TriggerEvent(nodeEvent);

            // A triggered event takes over the flow, so idle is not entered.
            if (eventTriggered) yield break;

            yield return
                Execute(new TaskCinematicCheck(DungeonManager.cinematic,
                    Cinematic.TRIGGERS.DUNGEON_IDLE));

            yield return Execute(new TaskExploRefreshRooms(DungeonManager.map));

            yield return Execute(new TaskExploIdle());
        }

        private IEnumerator TriggerEvent(INodeDungeonEvent nodeEvent)
        {
            // Later events in the room are skipped once one has fired.
            if (Mechanicus.Dungeon.Helpers.SearchINodeDungeonEventConstraints.CanAutoExecute(nodeEvent) && !eventTriggered)
            {
                eventTriggered = true;
                yield return Execute(new TaskINodeDungeonEventTrigger(nodeEvent));
            }
        }
    }
}

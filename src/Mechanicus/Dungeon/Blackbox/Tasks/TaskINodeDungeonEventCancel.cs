/*
 * Cancels a dungeon event. It records the cancel action for the node and queues the exploration
 * music restart with a one-second wait. It then refreshes which map events are shown and returns
 * exploration to idle, in that order.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventCancel : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventCancel(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeDungeonEventCancel(item));

            AppendStep(new StepExplorationFmodMusicStart().SetWaitTime(1));

            yield return Execute(new TaskMapEventRefresh(DungeonManager.map));
            yield return Execute(new TaskExploRefreshIdle());
        }
    }
}

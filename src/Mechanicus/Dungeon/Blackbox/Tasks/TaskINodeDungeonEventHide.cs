/*
 * Hides an event node in two layers: it queues hiding of the node's game object, then runs
 * whatever hide task the node itself supplies through GetTaskHide.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventHide : TaskItem<INodeDungeonEvent>, ITaskInstant
    {
        public TaskINodeDungeonEventHide(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(
                new StepGameObjectHide(item.GetNode().gameObject)
            );

            yield return Execute(item.GetTaskHide());
        }
    }
}

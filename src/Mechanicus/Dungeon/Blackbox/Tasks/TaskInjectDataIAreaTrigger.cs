/*
 * Restores an area trigger's placement by queuing a step that moves the trigger's game object to
 * its stored Position.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Timelines;

    public class TaskInjectDataIAreaTrigger : TaskInjectData<IAreaTrigger>
    {
        public TaskInjectDataIAreaTrigger(IAreaTrigger obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            this.AppendStep(new StepGameObjectTeleport(
                this.item.GetGameObject(), this.item.Position
            ));
            yield break;
        }
    }
}

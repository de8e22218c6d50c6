/*
 * Activates the area trigger at init, except when it sits under an EmergePlatform that can be
 * activated; in that case the trigger is left inactive.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerInit : TaskItem<IAreaTrigger>
    {
        public TaskIAreaTriggerInit(IAreaTrigger areaTrigger) : base(areaTrigger) { }

        public override IEnumerator Execute()
        {
            INodeContainer container = item.GetGameObject().GetComponentInParent<INodeContainer>();
            // A trigger with no container among its parents is activated directly.
            if (container != null)
            {
                EmergePlatform platform = container as EmergePlatform;
                if (platform != null && ((IPlatform)platform).CanBeActivated())
                {
                    yield break;
                }
            }

            yield return Execute(new TaskIAreaTriggerActive(item));
        }
    }
}

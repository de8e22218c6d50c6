/*
 * Initializes an emerge platform by queuing its init action. When the platform data says it has
 * not emerged yet, it also queues the not-emerged action. No steps are awaited, so the coroutine
 * ends at once.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEmergePlatformInit : TaskItem<EmergePlatform>
    {
        public TaskEmergePlatformInit(EmergePlatform platform) : base(platform)
        {
        }

        public override IEnumerator Execute()
        {
            this.AddAction(new ActionEmergePlatformInit(item));
            if (!item.data.isEmerged)
            {
                this.AddAction(new ActionEmergePlatformInitNotEmerged(item));
            }

            yield break;
        }
    }
}

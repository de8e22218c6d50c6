/*
 * Queues the emerge platform's battle-initialized action and ends immediately, without waiting and
 * without adding HUD or camera steps.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEmergePlatformOnBattleInitialized : TaskItem<EmergePlatform>
    {
        public TaskEmergePlatformOnBattleInitialized(EmergePlatform platform) : base(platform)
        {
        }

        public override IEnumerator Execute()
        {
            this.AddAction(new ActionEmergePlatformOnBattleInizialized(item));
            yield break;
        }
    }
}

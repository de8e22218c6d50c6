/*
 * Removes from the necron player each buff listed in the modifier's necronsBuffs, mirroring
 * TaskDungeonModifierActivate; unlike activation, it queues no action for the modifier itself.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonModifierRemove : TaskItem<DungeonModifier>, ITaskInstant
    {
        public TaskDungeonModifierRemove (DungeonModifier modifier) : base(modifier)
        {
        }

        public override IEnumerator Execute ()
        {
            foreach (var buff in item.necronsBuffs)
            {
                yield return Execute(new TaskNodePlayerBuffRemove(DungeonManager.GetNecron(), buff));
            }

        }
    }
}

/*
 * Queues an action that attaches a dungeon modifier at the given awake level, which defaults to
 * LEVEL_0. It then adds each of the modifier's necron buffs to the necron player, one nested task
 * at a time.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonModifierActivate : TaskItem<DungeonModifier>, ITaskInstant
    {
        private AWAKE_LEVEL level;

        public TaskDungeonModifierActivate (DungeonModifier modifier, AWAKE_LEVEL level = AWAKE_LEVEL.LEVEL_0) : base(modifier)
        {
            this.level = level;
        }

        public override IEnumerator Execute ()
        {
            AddAction(new ActionDungeonAwakeAddModifier(item, level));
            foreach (var buff in item.necronsBuffs)
            {
                yield return Execute(new TaskNodePlayerBuffAdd(DungeonManager.GetNecron(), buff));
            }
        }
    }
}

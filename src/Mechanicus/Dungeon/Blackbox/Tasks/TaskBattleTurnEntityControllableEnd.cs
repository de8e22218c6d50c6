/*
 * Ends a controllable turn entity by running TaskBattleTurnEnd on the controllable it wraps. All
 * end-of-turn work happens in that task.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityControllableEnd : Task
    {
        readonly TurnEntityControllable turnEntity;

        public TaskBattleTurnEntityControllableEnd(TurnEntityControllable turnEntity)
        {
            this.turnEntity = turnEntity;
        }

        public override System.Collections.IEnumerator Execute()
        {
            // End
            INodeControllable nodeControllable = turnEntity.NodeControllable;
            yield return Execute(new TaskBattleTurnEnd(nodeControllable));
        }
    }
}

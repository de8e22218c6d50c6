using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The look of an active interactive at battle start (TaskBattleStart runs one per interactive
    /// that has a look). No interactive here defines what its look plays, so nothing is queued.
    /// </summary>
    public class TaskINodeInteractiveLook : TaskItem<INodeInteractive>
    {
        public TaskINodeInteractiveLook(INodeInteractive nodeInteractive) : base(nodeInteractive)
        {
        }

        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}

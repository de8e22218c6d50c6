/*
 * Applies a saved node record to a live object and then runs each per-interface injection task.
 * Each entry of the saved list is handed to Inject together with its index. The item is then cast
 * with as to each node interface in turn. A failed cast gives null, and the matching task ends at
 * once in its base null check. Last, a node that is INodeSaveable may supply an extra inject task
 * of its own.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Saves;
    using UnityEngine;

    public class TaskInjectNodeData : TaskItem<ISaveable>
    {
        private SavedNode data;

        public TaskInjectNodeData(ISaveable saveable, SavedNode data) : base(saveable)
        {
            this.data = data;
        }

        override public IEnumerator Execute()
        {
            if (this.item == null)
                yield break;

            // The index i is passed with each entry, so Inject receives every entry together with
            // its position in the saved list.
            for (int i = 0; i < this.data.data.Count; ++i)
            {
                item.Inject(i, this.data.data[i]);
            }
            yield return this.Execute(new TaskInjectDataINode(this.item as INode));
            yield return this.Execute(new TaskInjectDataINodeDestroyable(this.item as INodeDestroyable));
            yield return this.Execute(new TaskInjectDataINodeControllable(this.item as INodeControllable));
            yield return this.Execute(new TaskInjectDataINodeSkillable(this.item as INodeSkillable));
            yield return this.Execute(new TaskInjectDataINodeTacticalPointCollectable(this.item as INodeTacticalPointCollectable));
            yield return this.Execute(new TaskInjectDataINodeInteractive(this.item as INodeInteractive));
            yield return this.Execute(new TaskInjectDataINodeAwakable(this.item as INodeAwakable));
            yield return this.Execute(new TaskInjectDataIAreaTrigger(this.item as IAreaTrigger));
            if (this.item as INodeSaveable != null)
            {
                ITaskInjectData task = (this.item as INodeSaveable).GetInjectTask();
                if (task != null)
                    yield return this.Execute(task);
            }
        }
    }
}

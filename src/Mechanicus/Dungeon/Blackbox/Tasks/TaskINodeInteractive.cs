/*
 * Generic base for tasks that a node hands out through methods such as GetTaskExecute,
 * GetTaskEnable or GetTaskDisable. The caller binds the node with SetINodeInteractive before
 * running the task. Execute does nothing here, and subclasses override it.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractive<T> : Task, ITaskINodeInteractive where T : class, INodeInteractive
    {
        /// <summary>
        /// The bound node, cast to T. It is null when the node given is not a T, because both the
        /// constructor and SetINodeInteractive assign with "as T".
        /// </summary>
        protected T nodeInteractive;

        public TaskINodeInteractive() { }

        public TaskINodeInteractive(INodeInteractive nodeInteractive)
        {
            this.nodeInteractive = nodeInteractive as T;
        }

        public override IEnumerator Execute()
        {
            yield break;
        }

        /// <summary>
        /// Virtual so subclasses can react when a node is bound after construction, which is how
        /// the wrapper tasks hand a node to a parameterless task.
        /// </summary>
        public virtual void SetINodeInteractive(INodeInteractive nodeInteractive)
        {
            this.nodeInteractive = nodeInteractive as T;
        }
    }
}

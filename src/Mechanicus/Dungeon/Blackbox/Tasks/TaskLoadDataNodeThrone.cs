using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeThrone : TaskLoadData<NodeThrone>
    {
        public TaskLoadDataNodeThrone(NodeThrone obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            INodeInteractive nodeInterractive = item;
            
            if (nodeInterractive.GetCurrentExecution() > 0)
            {
                yield return Execute(new TaskGridNodeRemoveCollider(item.colliderNotWalkableSpawn));
            }

            if (item.data.lordGuid == System.Guid.Empty)
                yield break;

            ITaskINodeInteractive task = new TaskINodeInteractiveThroneInitialize();
            task.SetINodeInteractive(item);
            yield return Execute(task);
        }
    }
}

/*
 * Prepares an emerge platform on load. While its data says it has not emerged, each node it
 * reports is reparented under its container unless the container is already one of that node's
 * ancestors. The battle-initialized task and then the init task run afterwards.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using ZenveVik.Utils.YieldInstruction;

    public class TaskLoadDataEmergePlatform : TaskLoadData<EmergePlatform>
    {
        public TaskLoadDataEmergePlatform(EmergePlatform obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            if (!this.item.data.isEmerged)
            {
                foreach (Node node in ((INodeContainer)this.item).GetNodes())
                {
                    bool found = false;
                    Transform parent = node.transform.parent;
                    // Walks the parent chain up to the root. Finding the container at any depth,
                    // not only as the direct parent, counts as already attached.
                    while (parent != null)
                    {
                        if (parent == ((INodeContainer)this.item).GetContainer())
                        {
                            found = true;
                            break;
                        }
                        parent = parent.parent;
                    }
                    if (found == false)
                        this.AppendStep(new StepTransformReparent(node.transform, ((INodeContainer)this.item).GetContainer(), false));
                }
            }

            yield return this.Execute(new TaskEmergePlatformOnBattleInitialized(this.item));
            yield return this.Execute(new TaskEmergePlatformInit(this.item));
        }
    }
}

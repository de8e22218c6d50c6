/*
 * Restores a node's transform by queuing two steps: a teleport to its Position, then a local
 * rotation.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;

    public class TaskInjectDataINode : TaskInjectData<INode>
    {
        public TaskInjectDataINode(INode obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            this.AppendStep(new StepINodeTeleport(
                this.item, this.item.Position
            ));
            // The rotation is read from the node's Get().data rather than from its current
            // transform.
            this.AppendStep(new StepINodeSetLocalRotation(
                this.item, this.item.Get().data.localEulerRotation
            ));
            yield break;
        }
    }
}

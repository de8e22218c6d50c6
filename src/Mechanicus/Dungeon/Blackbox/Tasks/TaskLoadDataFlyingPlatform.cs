/*
 * Moves a flying platform to the first point of its path on load. First the container's children
 * are detached, then the platform teleports, and then the same children are reattached. Any node
 * not yet under the container is then moved under it. Finally, the platform's grid nodes are
 * refreshed using the offset between its position and the first point of its first path.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using System.Collections.Generic;
    using Mechanicus.Dungeon.Blackbox;
    using Mechanicus.Dungeon.Blackbox.GameEffects;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.Entities;
    using ZenveVik.Utils.YieldInstruction;

    public class TaskLoadDataFlyingPlatform : TaskLoadData<FlyingPlatform>
    {
        public TaskLoadDataFlyingPlatform(FlyingPlatform obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            // The detached transforms are recorded so that exactly the same ones are reattached
            // after the teleport.
            List<Transform> childs = new List<Transform>();
            foreach (Transform node in ((INodeContainer)this.item).GetContainer())
            {
                this.AppendStep(new StepTransformReparent(node, null, false));
                childs.Add(node);
            }

            yield return new CustomWaitForNextFrame();

            this.AppendStep(new StepGameObjectTeleport(this.item.gameObject, this.item.data.GetPath().GetFirstPoint()));

            yield return new CustomWaitForNextFrame();

            foreach (Transform node in childs)
            {
                this.AppendStep(new StepTransformReparent(node, ((INodeContainer)this.item).GetContainer(), false));
            }

            // Same ancestor walk as for emerge platforms: a node counts as attached if the
            // container is anywhere above it.
            foreach (Node node in ((INodeContainer)this.item).GetNodes())
            {
                bool found = false;
                Transform parent = node.transform.parent;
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

            // Example: if the platform sits at (10,0,5) and the first path's first point is
            // (10,0,0), the offset passed is (0,0,5).
            this.Apply(new GameEffectIPlatformRefreshGridNode((IPlatform)this.item, this.item.transform.position - this.item.data.GetFirstPath().GetFirstPoint()));
        }
    }
}

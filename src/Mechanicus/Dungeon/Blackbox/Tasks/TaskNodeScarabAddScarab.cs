/*
 * Spawns one scarab model on a scarab node and queues its entry animation. Execute only appends a
 * single callback step. When that step runs, it reads the current scarab count and instantiates
 * the prefab under the node's pivot. It then links the model's renderers to the node's renderer,
 * registers the model through an action, and appends steps that move it out of the trap to its
 * slot, play the awake-end state, and reparent it onto that slot.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Utils;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeScarabAddScarab : TaskItem<NodeScarabs>
    {
        public TaskNodeScarabAddScarab(NodeScarabs scarab) : base(scarab) {}

        public override IEnumerator Execute()
        {
            AppendStep(new StepCallback(() => {
                // The count is read before the model is registered, so it acts as the zero-based
                // slot of the new scarab: with two scarabs already present, the new one uses
                // GetPosition(2).
                var scarabsCount = item.GetScarabsCount();
                var scarabModel = GameObject.Instantiate(item.prefabScarab, ((INode)item).GetPivot());
                scarabModel.transform.localPosition = Vector3.zero;
                scarabModel.transform.localRotation = Quaternion.Euler(0, 0, 0);
                scarabModel.gameObject.SetActive(true);
                foreach(var noderenderer in scarabModel.GetComponents<ZenveVik.Engine3D.INodeRenderer3D>()) {
                    noderenderer.Initialize(item.Node.nodeRenderer);
                }
                // These steps are appended from inside the callback, so they are queued only once
                // the callback step itself has run.
                AppendStep(new StepWaitFrame());
                AddAction(new ActionNodeScarabAddModel(item, scarabModel));
                // The delay is zero because only one scarab leaves the trap here.
                AppendStep(new StepNodeScarabsExitTrap(item, scarabModel, item.GetPosition(scarabsCount).position.localPosition, 0f));
                AppendStep(new StepNodeScarabsAnimateState(item, NodeConfig.TRIGGER.Awake_End, true, scarabModel));
                AppendStep(new StepTransformReparent(scarabModel.transform, item.GetPosition(scarabsCount).position));
            }));
            yield break;
        }
    }
}

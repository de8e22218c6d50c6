/*
 * Plays the activation of an emerge platform. The camera is centred on the platform at ground
 * height, the activation action is queued, and the coroutine waits until the platform reports it
 * is active. Every node the platform contains is then moved into the current battle room and runs
 * its room-enter task, and interactive nodes are initialized. Controllable nodes join the turn
 * order and area triggers are activated. Interactives allowed to auto-execute on entering the room
 * are triggered together at the end, and each nested task is awaited in turn.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEmergePlatformActivate : TaskItem<EmergePlatform>, ITaskINodeInteractive
    {
        public TaskEmergePlatformActivate(EmergePlatform platform) : base(platform)
        {
        }

        public override IEnumerator Execute()
        {
            var position = item.data.Position;
            // Zeroing y keeps the camera target on the ground plane rather than at the platform's
            // own height.
            position.y = 0;
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, position));
            var act = new ActionEmergePlatformActivate(item);
            this.AddAction(act);

            // The coroutine suspends until the activation action sets isPlatformActive, so
            // contained nodes are not moved before the platform has emerged.
            yield return new WaitUntil(() => act.isPlatformActive);
            this.AddAction(new ActionEmergePlatformEmergeEnded(item));

            var nodeInteractives = new List<INodeInteractive>();
            var i = 1;
            // Passing true to GetComponentsInChildren includes inactive children, so nodes that
            // are still hidden under the platform are moved too.
            foreach (var node in ((INodeContainer)item).GetContainer().GetComponentsInChildren<INode>(true))
            {
                var layer = TimelineConfig.GetInteractiveLayer(i);
                layer = TimelineConfig.LAYER.DEFAULT;
                i++;
                var actionNodeChangeRoom = new ActionNodeChangeRoom(node.Get(), BattleManager.room);
                // The same layer value goes to both the room-change action and the room-enter
                // task, so their steps share one timeline layer.
                actionNodeChangeRoom.AddParam(BlackboxConfig.PARAMS.STEP_LAYER, layer);
                this.AddAction(actionNodeChangeRoom);
                
                var taskNodeRoomEnter = new TaskNodeRoomEnter(node.Get());
                taskNodeRoomEnter.SetStepLayer(layer);
                yield return Execute(taskNodeRoomEnter);

                var nodeInteractive = node as INodeInteractive;
                if (nodeInteractive == null) continue;

                // Initialization runs only for nodes that implement INodeInteractive; other nodes
                // stop after entering the room.
                yield return Execute(new TaskINodeInteractiveInitialize(nodeInteractive));

                // Qualifying interactives are collected rather than run at once, so auto-execution
                // starts only after every node has entered the room.
                if (!SearchINodeInteractiveConstraints.CanAutoExecuteWhenEnterRoom(nodeInteractive)) continue;
                nodeInteractives.Add(nodeInteractive);
            }

            foreach (Node node in ((INodeContainer)item).GetNodes())
            {
                INodeControllable nodeControllable = node.GetComponent<INodeControllable>();
                if (nodeControllable != null)
                {
                    // Controllable nodes are registered with the battle's turn manager so they
                    // take turns from now on.
                    this.AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, nodeControllable));
                }

                IAreaTrigger areaTrigger = node.GetComponent<IAreaTrigger>();
                if (areaTrigger != null)
                {
                    yield return Execute(new TaskIAreaTriggerActive(areaTrigger));
                }
            }

            // When no interactive qualified, the trigger-all task is skipped.
            if (nodeInteractives.Count > 0)
            {
                yield return Execute(
                    new TaskINodeInteractiveAutoExecuteWhenEnterRoomTriggerAll(nodeInteractives));
            }
        }

        /// <summary>
        /// The interface method has an empty body, so any interactive node passed in has no effect
        /// on this task.
        /// </summary>
        void ITaskINodeInteractive.SetINodeInteractive(INodeInteractive nodeInteractive)
        {
        }
    }
}

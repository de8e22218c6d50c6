/*
 * Sets this moveable node's presence sound on load. When SearchAllConstraints.Dead holds, a step
 * stopping sfxPresenceEvent with 0.3f is queued; otherwise a step starting it with 1f is queued.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using UnityEngine.AI;

    public class TaskLoadDataNodeNecronCtanFireballMoveable : TaskLoadData<NodeNecronCtanFireballMoveable>
    {
        public TaskLoadDataNodeNecronCtanFireballMoveable(NodeNecronCtanFireballMoveable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            // Exactly one step is appended here, and Setup then ends without waiting on any task.
            if (SearchAllConstraints.Dead(this.item))
            {
                this.AppendStep(new StepFmodEventInstanceStop(
                    this.item.sfxPresenceEvent, 0.3f
                ));
            }
            else
            {
                this.AppendStep(new StepFmodEventInstanceStart(
                    this.item.sfxPresenceEvent, 1f
                ));
            }
            yield break;
        }
    }
}

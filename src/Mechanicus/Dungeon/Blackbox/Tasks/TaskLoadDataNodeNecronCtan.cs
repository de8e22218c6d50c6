/*
 * Sets this node's presence sound on load from whether it is dead. A stop step with 0.3f is queued
 * for a dead node, and a start step with 1f for a living one; both act on sfxPresenceEvent.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using UnityEngine.AI;

    public class TaskLoadDataNodeNecronCtan : TaskLoadData<NodeNecronCtan>
    {
        public TaskLoadDataNodeNecronCtan(NodeNecronCtan obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            // Only one of the two steps is appended for each load, as chosen by
            // SearchAllConstraints.Dead.
            if (SearchAllConstraints.Dead(this.item))
            {
                this.AppendStep(new StepFmodEventInstanceStop(
                    this.item.sfxPresenceEvent,0.3f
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

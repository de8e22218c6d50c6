/*
 * Matches a node's presence sound to its state on load. For a dead node, a step is queued that
 * stops sfxPresenceEvent with the value 0.3f. For a living node, the queued step starts it with
 * 1f.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using UnityEngine;
    using UnityEngine.AI;

    public class TaskLoadDataNodeNecronCanoptekWraith : TaskLoadData<NodeNecronCanoptekWraith>
    {
        public TaskLoadDataNodeNecronCanoptekWraith(NodeNecronCanoptekWraith obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            // The dead check decides which of the two steps is queued, so exactly one of stop or
            // start is appended.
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

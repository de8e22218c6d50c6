/*
 * Triggerable task whose trigger runs the custom executions of its serialized list of interactive
 * nodes; the wrapped object is just passed to the base, and a null list makes triggering do
 * nothing.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskTriggerableINodeInteractive : TaskTriggerable<object>
    {
        [SerializeField] private List<INodeInteractive> nodeInteractives;

        public TaskTriggerableINodeInteractive(object obj) : base(obj)
        {
        }

        protected override IEnumerator Trigger()
        {
            yield return TriggerNodeInteractives(nodeInteractives);
        }
    }
}

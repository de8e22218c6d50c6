/*
 * Base for triggerable tasks that wrap an item of type T. Execute is sealed and only runs the
 * subclass's Trigger, so subclasses put their work in Trigger, and TriggerNodeInteractives runs
 * the custom executions of a set of interactive nodes.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskTriggerable<T> : TaskItem<T>, ITaskTriggerable where T : class
    {
        public sealed override IEnumerator Execute()
        {
            yield return Trigger();
        }

        protected abstract IEnumerator Trigger();
        
        protected TaskTriggerable(T obj) : base(obj)
        {
        }

        protected IEnumerator TriggerNodeInteractives(IEnumerable<INodeInteractive> nodeInteractivesToTrigger)
        {
            // A null set ends the coroutine without queuing any task.
            if (nodeInteractivesToTrigger == null)
            {
                yield break;
            }

            yield return Execute(new TaskINodeInteractiveExecuteCustoms(nodeInteractivesToTrigger));
        }
    }
}

/*
 * Defines an area trigger that runs a batch: it has something to do while at least one of its
 * linked interactive nodes can execute or a task is set, and triggering returns a
 * TaskIAreaTriggerAllTrigger built from the whole trigger. It has no awake activation or
 * deactivation tasks, and the necron activity UI stays on unless the data flag turns it off. Its
 * data class resolves the linked interactives from their setup components and, on load, takes over
 * the interactive list and task, which are not serialized.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Helpers;
using Sirenix.Serialization;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class AreaTriggerAll : AreaTrigger<AreaTriggerAllData, AreaTriggerAllDataMb>
    {
        #region private functions
        protected override bool HasSomethingToTrigger()
        {
            // One node that can execute is enough to make the area worth triggering.
            if (data.nodeInteractivesToTrigger != null)
            {
                foreach (INodeInteractive nodeInteractive in data.nodeInteractivesToTrigger)
                {
                    if (SearchINodeInteractiveConstraints.CanExecute(nodeInteractive))
                        return true;
                }
            }

            // A set task counts as something to trigger even when no interactive node can execute.
            if (data.task != null)
                 return true;

            return false;
        }

        protected override ITaskIAreaTrigger Trigger()
        {
            return new TaskIAreaTriggerAllTrigger(this);
        }
        
        protected override ITaskINodeAwakable AwakableActivate()
        {
            // Returning null here means awakening the area starts no task in either direction.
            return null;
        }
        
        protected override ITaskINodeAwakable AwakableDeactivate()
        {
            return null;
        }
        
        #endregion

        protected override void Initialize()
        {
        }

        protected override bool ActiveNecronActivityUI()
        {
            // The flag inverts the result: a set flag turns the necron activity UI off for this
            // area.
            if (data.deactiveNecronActivityUi)
                return false;

            return true;
        }
    }
    
    public class AreaTriggerAllData : AreaTriggerData<AreaTriggerAllDataMb>
    {
        /// <summary>
        /// Not serialized, like task below, so after a load both come only from Inject.
        /// </summary>
        [NonSerialized] public List<INodeInteractive> nodeInteractivesToTrigger = new();
        [NonSerialized] public ITaskIAreaTriggerTask task;
        public bool isExecuted = false;
        public bool deactiveNecronActivityUi;

        public override void Setup(AreaTriggerAllDataMb data)
        {
            base.Setup(data);

            nodeInteractivesToTrigger = new List<INodeInteractive>();
            foreach (var nodeInteractiveMb in data.nodeInteractivesToTrigger)
            {
                // Each entry holds the INodeInteractive component found on the matching setup
                // component, in the same order.
                nodeInteractivesToTrigger.Add(nodeInteractiveMb.GetComponent<INodeInteractive>());
            }

            task = data.task;
            deactiveNecronActivityUi = data.deactiveNecronActivityUi;
        }

        protected override void Inject(AreaTriggerData<AreaTriggerAllDataMb> oldObj, AreaTriggerData<AreaTriggerAllDataMb> newObj)
        {
            if (oldObj is not AreaTriggerAllData oldData)
                return;

            if (newObj is not AreaTriggerAllData newData)
                return;

            // Keeps the runtime references from the data being replaced; isExecuted and
            // deactiveNecronActivityUi keep their loaded values.
            newData.nodeInteractivesToTrigger = oldData.nodeInteractivesToTrigger;

            newData.task = oldData.task;
        }
    }
}

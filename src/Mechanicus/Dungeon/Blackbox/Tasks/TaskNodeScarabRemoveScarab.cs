/*
 * Removes one given scarab model from its node by queueing two actions: one removes the model,
 * then one updates the node's life. The task queues no steps and ends at once.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Utils;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeScarabRemoveScarab : TaskItem<NodeScarabs>
    {
        /// <summary>
        /// Model passed in by the caller; the removal action receives it unchanged.
        /// </summary>
        private GameObject scarabModel;

        public TaskNodeScarabRemoveScarab(NodeScarabs scarab, GameObject scarabModel) : base(scarab) { this.scarabModel = scarabModel; }

        public override IEnumerator Execute()
        {
            AddAction(new ActionNodeScarabRemoveModel(item, scarabModel));
            AddAction(new ActionNodeScarabRemoveModelUpdateLife(item));
            yield break;
        }
    }
}

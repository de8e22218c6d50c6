using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeScarabs : TaskLoadData<NodeScarabs>
    {
        public TaskLoadDataNodeScarabs(NodeScarabs obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            int nbScarabs = item.data.currentNumber;

            for (int i = item.GetScarabModels().Count - 1; i >= 0; i--)
            {
                AddAction<ActionNodeScarabRemoveModel>(new ActionNodeScarabRemoveModel(item, item.GetScarabModels()[i]));
            }

            for (int i = 0; i < nbScarabs; i++)
            {
                yield return Execute(
                    new TaskNodeScarabAddScarab(item)
                    .SetStepLayer(TimelineConfig.GetCharacterLayer(i))
                 );
            }
        }
    }
}

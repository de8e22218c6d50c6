/*
 * Creates a scarab node's initial scarabs, one for each unit of its data's currentNumber, and then
 * sets its max life. Each scarab is added by a TaskNodeScarabAddScarab on character layer i. The
 * loop waits for that layer before the next one starts, so the models appear one after another.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Pathfinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeScarabInit : TaskItem<NodeScarabs>
    {
        public TaskNodeScarabInit(NodeScarabs scarab) : base(scarab) {}

        public override IEnumerator Execute()
        {
            int nbScarabs = item.data.currentNumber;

            for(var i = 0; i < nbScarabs; i ++) {
                yield return Execute(new TaskNodeScarabAddScarab(item).SetStepLayer(TimelineConfig.GetCharacterLayer(i)));
                AppendStep(new StepWaitLayer(TimelineConfig.GetCharacterLayer(i)));
            }

            // Wrapping this in a callback applies max life only when the queued steps reach it,
            // after all scarabs have been added.
            AppendStep(new StepCallback(() => {
                AddAction(new ActionNodeScarabSetMaxLife(item));
            }));
        }
    }
}

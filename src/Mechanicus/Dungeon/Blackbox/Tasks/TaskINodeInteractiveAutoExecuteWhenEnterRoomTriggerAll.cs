/*
 * Triggers interactive nodes when a room is entered, using the two-pass flow of
 * TaskINodeInteractiveExecuteTriggerAll. The nodes come from the constructor, or from the search
 * factory's enter-room list when none are given. Each node gets an awake-gauge-increase action
 * just before its execute task runs. Nodes run together in the first pass have camera moves
 * suppressed, and nodes run one at a time keep them.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Pathfinding;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveAutoExecuteWhenEnterRoomTriggerAll
    : TaskINodeInteractiveExecuteTriggerAll

    {
        /// <summary>
        /// Optional explicit set of nodes. Null means the factory is asked when Execute runs, not
        /// when the task is built.
        /// </summary>
        private IEnumerable<INodeInteractive> nodeInteractives;

        public TaskINodeInteractiveAutoExecuteWhenEnterRoomTriggerAll(
            IEnumerable<INodeInteractive> nodeInteractives = null
        )
        {
            this.nodeInteractives = nodeInteractives;
        }

        /// <summary>
        /// The base class still filters this sequence through
        /// SearchINodeInteractiveConstraints.CanExecute, so returned nodes may be dropped.
        /// </summary>
        protected override IEnumerable<INodeInteractive> GetNodeInteractives()
        {
            if (nodeInteractives != null)
            {
                return nodeInteractives;
            }
            return SearchINodeInteractiveFactory.GetAllActivableAtEnterRoom();
        }

        /// <summary>
        /// Passes true for disableCamera, because the base class has already framed all first-pass
        /// nodes together.
        /// </summary>
        protected override Task GetTaskExecuteFirstPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, true);
        }
        
        protected override Task GetTaskExecuteSecondPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, false);
        }

        /// <summary>
        /// Called by the base class once per node in either pass, right before that node's execute
        /// task.
        /// </summary>
        protected override IEnumerator BeforeExecute(INodeInteractive nodeInteractive)
        {
            AddAction(new ActionINodeInteractiveExecuteWhenAwakeGaugeIncrease(nodeInteractive));
            yield break;
        }
    }
}

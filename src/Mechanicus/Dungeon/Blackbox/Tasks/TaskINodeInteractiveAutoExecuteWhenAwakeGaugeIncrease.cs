/*
 * Runs a node's execution when its awake gauge goes up, if the search constraints allow automatic
 * execution for it. When they do, it records the gauge-increase action on the node. It then runs
 * the full execute task, passing on whether camera moves are suppressed.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveAutoExecuteWhenAwakeGaugeIncrease : TaskItem<INodeInteractive>
    {
        /// <summary>
        /// Forwarded to TaskINodeInteractiveExecute, where true skips centering, rotation and the
        /// trailing wait.
        /// </summary>
        private bool disableCamera;
        
        public TaskINodeInteractiveAutoExecuteWhenAwakeGaugeIncrease(
            INodeInteractive nodeInteractive,
            bool disableCamera
        ) : base(nodeInteractive)
        {
            this.disableCamera = disableCamera;
        }
        
        public override IEnumerator Execute()
        {
            // If the node fails this check, nothing is recorded: no action and no execution.
            if (!SearchINodeInteractiveConstraints.CanAutoExecuteWhenAwakeGaugeIncreased(item))
            {
                yield break;
            }

            // Added before the execute task runs, so the gauge action comes ahead of every action
            // that execution adds.
            AddAction(new ActionINodeInteractiveExecuteWhenAwakeGaugeIncrease(item));
            
            Debug.Log("TaskINodeInteractiveAutoExecuteWhenAwakeGaugeIncrease");
            yield return Execute(new TaskINodeInteractiveExecute(item, disableCamera));
        }
    }
}

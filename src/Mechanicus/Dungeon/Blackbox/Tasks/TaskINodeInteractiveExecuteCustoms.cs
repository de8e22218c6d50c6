/*
 * Runs a caller-chosen set of interactive nodes through the two-pass trigger flow, with no extra
 * action per node. Nodes are still filtered by the execute constraints in the base class.
 * First-pass nodes run without their own camera moves, and second-pass nodes keep them.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using ZenveVik.Utils.YieldInstruction;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveExecuteCustoms
    : TaskINodeInteractiveExecuteTriggerAll
    {
        /// <summary>
        /// Used as given. The base class enumerates it once per Execute.
        /// </summary>
        private IEnumerable<INodeInteractive> nodeInteractives;

        public TaskINodeInteractiveExecuteCustoms(IEnumerable<INodeInteractive> nodeInteractives)
        {
            this.nodeInteractives = nodeInteractives;
        }

        /// <summary>
        /// Returns the stored sequence unchanged. The base class drops nodes that fail
        /// SearchINodeInteractiveConstraints.CanExecute.
        /// </summary>
        protected override IEnumerable<INodeInteractive> GetNodeInteractives()
        {
            return nodeInteractives;
        }

        /// <summary>
        /// True disables per-node camera moves, since the first pass frames all its nodes at once.
        /// </summary>
        protected override Task GetTaskExecuteFirstPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, true);
        }
        
        protected override Task GetTaskExecuteSecondPass(INodeInteractive nodeInteractive)
        {
            return new TaskINodeInteractiveExecute(nodeInteractive, false);
        }

        protected override IEnumerator BeforeExecute(INodeInteractive nodeInteractive)
        {
            yield break;
        }
    }
}

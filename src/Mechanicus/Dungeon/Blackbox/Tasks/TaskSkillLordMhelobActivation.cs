/*
 * Area-trigger task that finds the Mhelob lord and applies its activation game effect. The
 * skillable node and area trigger passed through its interface are ignored.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordMhelobActivation : Task, ITaskIAreaTriggerTask
    {
        /// <summary>
        /// Reassigned on every Execute from the search; it stays null when no lord exists.
        /// </summary>
        private NodeNecronLordMhelob mhelob;

        public TaskSkillLordMhelobActivation()
            : base()
        {
        }

        public override IEnumerator Execute()
        {
            mhelob = SearchINodeDestroyableFactory.GetNodeLordMhelob();
            if (mhelob != null)
            {
                Apply(new GameEffectNodeNecronLordMhelobActivation(mhelob));
            }
            yield break;
        }

        /// <summary>
        /// Empty body: the value passed in is discarded.
        /// </summary>
        void ITaskIAreaTrigger.SetINodeSkillable(Dungeon.Entities.INodeSkillable nodeSkillable)
        {
        }

        /// <summary>
        /// Empty body: the trigger is not kept.
        /// </summary>
        void ITaskIAreaTriggerTask.SetAreaTriggerTask(Dungeon.Entities.IAreaTrigger areaTrigger)
        {
        }
    }
}

/*
 * Finds scarab-trap targets from the node's current position, without moving, and publishes them
 * as target actions through a shared list. OnStart empties both the shared list and the local
 * buffer. OnUpdate then runs the search and fails when it yields nothing, so later tasks only see
 * actions from the latest run.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets/InRange")]
    public class GetTargetsScarabsTrap : ConditionalINodeSkillable
    {
        public SharedListTargetAction sharedTargetActions;

        /// <summary>
        /// Local buffer filled by GetTargetActions; it goes to the shared variable only when it is
        /// not empty.
        /// </summary>
        private List<TargetAction> targetActions = new List<TargetAction>();

        public override void OnStart()
        {
            base.OnStart();
            sharedTargetActions.Value.Clear();
            targetActions.Clear();
        }

        public override TaskStatus OnUpdate()
        {
            GetTargetActions();

            if (targetActions.Count == 0)
            {
                return TaskStatus.Failure;
            }

            sharedTargetActions.SetValue(targetActions);
            return TaskStatus.Success;
        }

        private void GetTargetActions()
        {
            ITargetResearcher targetResearcher = new TargetResearcherScarabsTrap(0.5f);
            TargetNodeScarabsTrapInfoSearch targetNodeScarabsTrapInfoSearch = new TargetNodeScarabsTrapInfoSearch(nodeSkillable,
                new TargetResearcherScarabsTrap(0.5f));
            targetNodeScarabsTrapInfoSearch.SetDebug(true);
            targetNodeScarabsTrapInfoSearch.SearchTarget(false);
            // Each trap info found becomes one TargetAction with no move attached.
            foreach (TargetNodeScarabsTrapInfo targetNodeScarabsTrapInfo in targetNodeScarabsTrapInfoSearch.GetTargets())
            {
                targetActions.Add(new TargetAction(targetNodeScarabsTrapInfo));
            }
        }
    }
}

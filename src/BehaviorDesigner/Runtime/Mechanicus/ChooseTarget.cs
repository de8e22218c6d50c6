/*
 * Filters the shared candidate list in place, removing every action CheckTarget rejects, and
 * succeeds only when some remain; later tasks see the trimmed list.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    public abstract class ChooseTarget : ConditionalINodeSkillable
    {
        public SharedListTargetAction sharedTargetActions;

        public override TaskStatus OnUpdate()
        {
            // A null or empty list fails without calling CheckTarget.
            if (sharedTargetActions.Value == null || sharedTargetActions.Value.Count == 0)
                return TaskStatus.Failure;
            // Walking from the end keeps RemoveAt from shifting unvisited entries and skipping
            // one.
            for (int i = sharedTargetActions.Value.Count - 1; i >= 0; i--)  
            {
                if (CheckTarget(sharedTargetActions.Value[i]) == false)
                    sharedTargetActions.Value.RemoveAt(i);
            }
            if(sharedTargetActions.Value.Count == 0)
                return TaskStatus.Failure;
            return TaskStatus.Success;
        }

        protected abstract bool CheckTarget(TargetAction targetAction);
    }
}

/*
 * Gathers actions from the caster's current position. It fills the list, drops those not on the
 * aggro target, then fails if none remain or publishes the list to sharedTargetActions.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    public abstract class GetTargetsInRange : GetTargets
    {
        public override TaskStatus OnUpdate()
        {
            GetTargetActions();
            
            CheckTargetActions();
                
            if (targetActions.Count == 0)
                return TaskStatus.Failure;
            sharedTargetActions.SetValue(targetActions);
            return TaskStatus.Success;
        }

        protected abstract void GetTargetActions();
    }
}

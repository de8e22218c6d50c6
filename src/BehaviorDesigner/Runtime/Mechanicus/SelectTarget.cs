using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    /// <summary>
    /// Base for tasks that pick one entry from sharedTargetActions and publish it to
    /// sharedTargetActionSelected.
    /// </summary>
    public abstract class SelectTarget : ConditionalINodeSkillable
    {
        // Public
        public SharedListTargetAction sharedTargetActions;
        public SharedTargetAction      sharedTargetActionSelected;

        // Protected
        protected TargetAction targetActionSelected;

        // Public
        public override TaskStatus OnUpdate()
        {
            // Failure on a null or empty list, so ChooseTarget always sees at least one entry
            // here.
            if( sharedTargetActions.Value == null || sharedTargetActions.Value.Count == 0 )
            {
                return TaskStatus.Failure;
            }

            targetActionSelected = null;
            ChooseTarget();
            // Subclasses may leave the field unset. The field is cleared before each choice, so a
            // choice from an earlier update does not carry over.
            if( targetActionSelected == null )
            {
                return TaskStatus.Failure;
            }

            sharedTargetActionSelected.SetValue( targetActionSelected );

            return TaskStatus.Success;
        }

        // Protected
        protected abstract void ChooseTarget();
    }
}

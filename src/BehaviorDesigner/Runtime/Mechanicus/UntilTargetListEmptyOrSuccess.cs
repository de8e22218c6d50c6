/*
 * Behavior Designer decorator that keeps rerunning its child until the child returns Success or
 * the shared targetList is null or empty. OnStart re-arms shouldContinue, and CanExecute reports
 * it. After each child run, a Success clears it, and CheckList clears it again both then and at
 * OnEnd.
 */
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Decorator")]
    public class UntilTargetListEmptyOrSuccess : Decorator
    {
        public SharedListINodeDestroyable targetList;

        private bool shouldContinue = true;
        
        public override void OnStart()
        {
            base.OnStart();

            shouldContinue = true;
        }

        public override bool CanExecute()
        {
            return shouldContinue;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            base.OnChildExecuted(childStatus);
                
            if (childStatus == TaskStatus.Success)
            {
                shouldContinue = false;
            }
                
            // Runs after failures too, so an emptied list ends the loop whatever the child's
            // status was.
            CheckList();
        }

        public override void OnEnd()
        {
            CheckList();
        }

        private void CheckList()
        {
            if (targetList.Value == null || targetList.Value.Count == 0)
            {
                shouldContinue = false;
            }
        }
    }
}

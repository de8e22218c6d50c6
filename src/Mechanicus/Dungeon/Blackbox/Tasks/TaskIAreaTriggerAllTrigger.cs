/*
 * Runs the trigger behaviour of an AreaTriggerAll: it triggers the node interactives listed in its
 * data, runs its optional task, then centers the camera on the node given through
 * SetINodeSkillable.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerAllTrigger : TaskTriggerable<AreaTriggerAll>, ITaskIAreaTrigger
    {
        private INodeSkillable nodeSkillable;

        public TaskIAreaTriggerAllTrigger(AreaTriggerAll areaTrigger) : base(areaTrigger) { }
        
        protected override IEnumerator Trigger()
        {
            yield return TriggerNodeInteractives(item.data.nodeInteractivesToTrigger);
            yield return TriggerTask();
            
            // nodeSkillable must be set through SetINodeSkillable before this runs, or this line
            // throws.
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeSkillable.GetCenterPosition()));
        }

        protected IEnumerator TriggerTask()
        {
            if (item.data.task == null) { yield break; }
            // The task lives in the area's data and is reused, so it is reset and bound to this
            // area before each run.
            item.data.task.Reset();
            
            item.data.task.SetAreaTriggerTask(item);
            yield return Execute(item.data.task);
        }

        void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
        }
    }
}

/*
 * Fires an area trigger for a given node. Protected triggers and triggers that can't be triggered
 * are skipped. Otherwise the trigger action is recorded and the area is deactivated before
 * checking whether anything is left to trigger, so an area with nothing to trigger is still
 * consumed. The area's own task then runs with the node, wrapped in the Necron activity panel when
 * the area asks for it and the node belongs to the Mechanicus player.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerTrigger : TaskItem<IAreaTrigger>
    {
        private INodeSkillable nodeSkillable;
        
        public TaskIAreaTriggerTrigger(IAreaTrigger areaTrigger, INodeSkillable nodeSkillable) : base(areaTrigger)
        {
            this.nodeSkillable = nodeSkillable;
        }
        
        public override IEnumerator Execute()
        {
            if (SearchIAreaTriggerConstraints.IsProtected(item)) { yield break; }
            if (!SearchIAreaTriggerConstraints.CanBeTriggered(item)) { yield break; }
            AddAction(new ActionIAreaTriggerTrigger(item));
            yield return Execute(new TaskIAreaTriggerDeactive(item));
            
            if (!SearchIAreaTriggerConstraints.HasSomethingToTrigger(item)) { yield break; }
            
            if (item.ActiveNecronActivityUI() && nodeSkillable.GetNodePlayer() == DungeonManager.GetMechanicus())
            {
                AppendStep(new StepUITurnNecronShow(ScriptLocalization.UI.NecronDetectSuspectActivity));
            }
            
            ITaskIAreaTrigger task = item.Trigger();
            task.SetINodeSkillable(nodeSkillable);
            yield return Execute(task);
            
            // This is the same test as before the task, so the panel shown there is hidden here.
            if (item.ActiveNecronActivityUI() && nodeSkillable.GetNodePlayer() == DungeonManager.GetMechanicus())
            {
                AppendStep(new StepUITurnNecronHide());
            }
        }
    }
}

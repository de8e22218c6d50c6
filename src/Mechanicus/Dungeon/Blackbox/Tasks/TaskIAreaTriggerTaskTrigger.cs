/*
 * Serves as the base for tasks stored on an area trigger. It is created with no item, receives the
 * trigger through SetAreaTriggerTask and the triggering node through SetINodeSkillable, and its
 * Execute does nothing unless a subclass overrides it.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerTaskTrigger : TaskItem<IAreaTrigger>, ITaskIAreaTriggerTask
    {
        protected INodeSkillable nodeSkillable;

        public TaskIAreaTriggerTaskTrigger() { }

        public override IEnumerator Execute() { yield break; }
        
        void ITaskIAreaTriggerTask.SetAreaTriggerTask(IAreaTrigger areaTrigger)
        {
            this.item = areaTrigger;
        }

        void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
        }
    }
}

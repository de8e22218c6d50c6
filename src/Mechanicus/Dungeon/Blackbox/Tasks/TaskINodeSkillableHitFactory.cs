/*
 * Chooses which concrete hit task runs for a skill hit. When the hit's target is a NodeScarabs
 * swarm it builds the scarab variant, otherwise the default variant. Either way it passes along
 * the node, killer, hit info, optional skill, start and end events, callback and dialog flag. The
 * object only acts as a factory: its own Execute does nothing, so callers get the real task
 * through GetTask and run that.
 */
using System;
using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeSkillableHitFactory : TaskItem<INode>, ITaskFactory<TaskINodeSkillableHit>, ITaskFactory, ITask
    {
        private INodePlayer killer;
        private IHitInfo hitInfo;
        private readonly ISkill skill;
        private NodeConfig.EVENT eventNameHitStart;
        private Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback;
        private NodeConfig.EVENT eventNameHitEnd;
        private bool disableDialog;

        public TaskINodeSkillableHitFactory(INode node, INodePlayer killer, IHitInfo hitInfo, ISkill skill = null, NodeConfig.EVENT eventNameHitStart = NodeConfig.EVENT.None, Func<INodeDestroyable, TimelineConfig.LAYER, IEnumerator> hitCallback = null, NodeConfig.EVENT eventNameHitEnd = NodeConfig.EVENT.None) : base(node)
        {
            this.killer = killer;
            this.hitInfo = hitInfo;
            this.skill = skill;
            this.eventNameHitStart = eventNameHitStart;
            this.hitCallback = hitCallback;
            this.eventNameHitEnd = eventNameHitEnd;
        }

        /// <summary>
        /// Fluent setter that must be called before GetTask, because the flag is copied into the
        /// created task at that moment and later changes do not reach it.
        /// </summary>
        public TaskINodeSkillableHitFactory SetDisableDialog(bool value)
        {
            disableDialog = value;
            return this;
        }

        public override IEnumerator Execute()
        {
            yield break;
        }

        /// <summary>
        /// The target is read again from the hit info on each call, and each call returns a new
        /// task instance.
        /// </summary>
        TaskINodeSkillableHit ITaskFactory<TaskINodeSkillableHit>.GetTask()
        {
            NodeScarabs scarabs = hitInfo.GetInfo().GetTarget() as NodeScarabs;
            if (scarabs != null)
            {
                return new TaskINodeSkillableHitNodeScarabs(item, killer, hitInfo, skill, eventNameHitStart, hitCallback, eventNameHitEnd).SetDisableDialog(disableDialog);
            }

            return new TaskINodeSkillableHitDefault(item, killer, hitInfo, skill, eventNameHitStart, hitCallback, eventNameHitEnd).SetDisableDialog(disableDialog);
        }


        Task ITaskFactory.GetTask()
        {
            return ((ITaskFactory<TaskINodeSkillableHit>)this).GetTask();
        }

        IEnumerator ITaskFactory.Execute(ITask task)
        {
            yield return Execute(task);
        }
    }
}

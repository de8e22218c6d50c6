/*
 * Stores push-back arguments and dialog flags, and builds the matching push-back task on demand
 * through ITaskFactory. Its own Execute does nothing; the work happens in the task returned by
 * GetTask. That task is the scarab variant when the node is NodeScarabs and the default task
 * otherwise, and both dialog flags are copied to it. The non-generic GetTask forwards to the
 * generic one, and the non-generic Execute runs a given task through the inherited Execute(ITask).
 */
using System.Collections;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodePushBackFactory : TaskItem<INodeDestroyable>, ITaskFactory<TaskINodePushBack>
	{
		private readonly INode nodePusher;
		private IHitInfo hitInfo;
		private readonly float pushBackValue;
		private readonly NodeConfig.EVENT eventNameHitStart;
		private System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback;
        private readonly ISkill skill;
		private GridNode destination;
		private bool disableDialog = false;
        private bool disableDialogDamage = false;
		
		public TaskINodePushBackFactory(INodeDestroyable node, INode nodePusher, IHitInfo hitInfo, float pushBackValue, NodeConfig.EVENT eventNameHitStart, System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback, ISkill skill) : base(node)
		{
			this.nodePusher = nodePusher;
			this.hitInfo = hitInfo;
			this.pushBackValue = pushBackValue;
			this.eventNameHitStart = eventNameHitStart;
			this.hitCallback = hitCallback;
			this.skill = skill;
		}

		public override System.Collections.IEnumerator Execute()
		{
			yield break;
		}

		/// <summary>
		/// The flag is only stored here; it reaches the built task when GetTask is called.
		/// </summary>
		public TaskINodePushBackFactory SetDisableDialog(bool value)
		{
			disableDialog = value;
			return this;
		}

		public TaskINodePushBackFactory SetDisableDialogDamage(bool value)
        {
            disableDialogDamage = value;
            return this;
        }

		/// <summary>
		/// The type check and the flag values are read at call time, so setters called before
		/// GetTask are what the task receives.
		/// </summary>
		TaskINodePushBack ITaskFactory<TaskINodePushBack>.GetTask()
		{
			NodeScarabs nodeScarabs = item as NodeScarabs;
			if (nodeScarabs != null)
			{
			    return new TaskINodePushBackNodeScarabs(nodeScarabs, nodePusher, hitInfo, pushBackValue, eventNameHitStart, hitCallback, skill).SetDisableDialog(disableDialog).SetDisableDialogDamage(disableDialogDamage);
			}
			return new TaskINodePushBackDefault(item, nodePusher, hitInfo, pushBackValue, eventNameHitStart, hitCallback, skill).SetDisableDialog(disableDialog).SetDisableDialogDamage(disableDialogDamage);
		}

		Task ITaskFactory.GetTask()
		{
			return ((ITaskFactory<TaskINodePushBack>)this).GetTask();
		}

		IEnumerator ITaskFactory.Execute(ITask task)
		{
			yield return Execute(task);
		}
	}
}

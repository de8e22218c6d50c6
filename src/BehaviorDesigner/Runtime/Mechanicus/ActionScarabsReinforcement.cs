/*
 * Action that adds scarab traps for the scarab node at the target held by the shared target
 * action, through a blackbox task run by ActionTask.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Scarabs")]
	public class ActionScarabsReinforcement : ActionINodeSkillable
	{
		public SharedTargetAction sharedTargetAction;

		public override TaskStatus OnUpdate()
		{
			var status = CheckTask();
			if (status != TaskStatus.Inactive)
				return status;

			if (sharedTargetAction == null)
				return TaskStatus.Failure;

			ExecuteTask(Task());
			return TaskStatus.Running;
		}

		private IEnumerator Task()
		{
			NodeScarabs scarabs = nodeSkillable as NodeScarabs;
			// The count passed is 4 minus the current scarab count, so 1 scarab gives 3.
			yield return BlackboxManager.Execute(new TaskNodeScarabAddScarabTrap(scarabs, 
				sharedTargetAction.Value.TargetNodeScarabsTrapInfo.GetTarget(), 4 - scarabs.GetScarabsCount()),
				this);
		}
	}
}

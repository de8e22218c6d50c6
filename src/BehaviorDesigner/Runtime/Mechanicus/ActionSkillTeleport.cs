/*
 * Teleport skill action that sets the shared destination's grid position on the skill's execute
 * task and runs it, provided that task implements ITaskINodeSkillableTeleport.
 */
using System.Collections;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/Skill")]
	public class ActionSkillTeleport : ActionINodeControllableSkill
	{
		public SharedTargetAction sharedTargetAction;

		protected override bool IsFailure()
		{
			return sharedTargetAction == null;
		}

		protected override IEnumerator Task()
		{
			ITaskINodeSkillableTeleport teleportTask = GetTask(skill);
			// Logs and ends the routine without teleporting; ActionTask still waits for the
			// timeline and then reports Success, not Failure.
			if (teleportTask == null)
			{
				Debug.LogError(this + ":");
				Debug.LogError(skill.GetBehaviourTask().GetTaskExecute() + " must implement the ITaskINodeSkillableTeleport");
				yield break;
			}

			teleportTask.SetDestination(sharedTargetAction.Value.Destination.node.Position);

			yield return BlackboxManager.Execute(teleportTask, this);
		}

		private ITaskINodeSkillableTeleport GetTask(ISkill skill)
		{
			// Null when the execute task does not implement the teleport interface.
			ITaskNodeSkillable task = skill.GetBehaviourTask().GetTaskExecute();
			return task as ITaskINodeSkillableTeleport;
		}
	}
}

/*
 * Defines the tasks for the Cryptek revive skill. The prepare task only forwards its constructor.
 * After the base steps, the execute task queues the caster turning to the target point, a one-shot
 * sound attached to the caster, the special-ability trigger and a heal effect at the target's
 * center. It then runs the revive task on the target. Target info has to be set through
 * AddTargetInfo before Execute, since every step reads it.
 */
using UnityEngine;
using System.Collections;
using Mechanicus.Dungeon.Config;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using DG.Tweening;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCryptekReviveTargetPrepare : TaskINodeSkillableSkillPrepare
	{
		public TaskSkillCryptekReviveTargetPrepare() : base() { }

		public TaskSkillCryptekReviveTargetPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillCryptekReviveTargetExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		TargetDestroyableInfo targetInfo;

		public TaskSkillCryptekReviveTargetExecute() : base() { }

		public TaskSkillCryptekReviveTargetExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute()
		{
			yield return base.Execute();
			AppendStep(new StepINodeLookAt(item, targetInfo.GetTargetPoint(), 360f, Ease.InSine));
			AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/CRYPTEK/M_Anim_CRYPTEK_Technomancer", item.Get().gameObject, 0));
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Special_Ability, true));
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cryptekHeal, targetInfo.GetTarget().GetCenterPosition()));
			// Started after the visual steps are appended, and unlike the Chronometron execute it
			// passes no hit info.
			yield return Execute(new TaskINodeDestroyableRevive(targetInfo.GetTarget()));
		}

		public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
		{
			targetInfo = targetDestroyableInfo;
		}

		/// <summary>
		/// Does nothing, so GetAttackType always reports NONE.
		/// </summary>
		public void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
		{
			// No Attack 
		}

		public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
		{
			return TaskConfig.TASK_ATTACK_TYPE.NONE;
		}
	}
}

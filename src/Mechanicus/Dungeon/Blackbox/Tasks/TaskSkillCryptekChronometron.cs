/*
 * Defines the Chronometron skill tasks. The prepare task adds nothing to its base. After the base
 * steps, the execute task queues several steps: the caster turns to the target point, a one-shot
 * sound plays attached to the caster, the special-ability animation runs and a buff effect plays
 * at the target. It then runs a repair task on the target and ends with a wait step of 3. It
 * reports no attack type, and AddTargetInfo must be called before Execute.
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
	public class TaskSkillCryptekChronometronPrepare : TaskINodeSkillableSkillPrepare
	{
		public TaskSkillCryptekChronometronPrepare() : base() { }

		public TaskSkillCryptekChronometronPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillCryptekChronometronExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		TargetDestroyableInfo targetInfo;

		public TaskSkillCryptekChronometronExecute() : base() { }

		public TaskSkillCryptekChronometronExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute()
		{
			yield return base.Execute();

			// The repair is driven by a heal hit built from the stored target info, so the amount
			// comes from that info.
			IHitInfo hitInfo = new HitInfoHeal(targetInfo);

			AppendStep(new StepINodeLookAt(item, targetInfo.GetTargetPoint(), 360f, Ease.InSine));
			AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/CRYPTEK/M_Anim_CRYPTEK_Chronometron", item.Get().gameObject, 0));
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Special_Ability, true));
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cryptekBuff, targetInfo.GetTarget().GetCenterPosition()));

			yield return Execute(new TaskINodeDestroyableRepair(targetInfo.GetTarget(), hitInfo));

			AppendStep(new StepWait(3));
		}

		public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
		{
			targetInfo = targetDestroyableInfo;
		}

		/// <summary>
		/// Left empty, so GetAttackType keeps reporting NONE whatever a caller sets.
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

/*
 * Plays a cognition extraction on one target. Caster and target turn toward each other, the caster
 * animates, and a step waiting for its Attack_Hit event is queued before the target's hurt
 * reaction. The target only turns and reacts while it is alive. The rolled damage values are
 * summed and added as tactical points to the Mechanicus player. An effect and a HUD gain text then
 * show before trigger events are cleared on both nodes. The target must be supplied through
 * AddTargetInfo before Execute runs.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteCognitionExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		/// <summary>
		/// Stays null until AddTargetInfo is called, and Execute dereferences it on its first step.
		/// </summary>
		TargetDestroyableInfo targetInfo = null;

		public TaskSkillMechadendriteCognitionExecute()
		{
		}

		public TaskSkillMechadendriteCognitionExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute()
		{
			yield return base.Execute();

			AppendStep(
				new StepINodeLookAt(item, targetInfo.GetTargetPoint(), 360f)
			);

			if (SearchAllConstraints.NotDead(targetInfo.GetTarget()))
			{
				AppendStep(
					 new StepINodeLookAt(targetInfo.GetTarget(), item.GetCenterPosition(), 360f)
						  .SetIsTarget()
				 );
			}
			 
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Mechadendrite, true));
			AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));

			if (SearchAllConstraints.NotDead(targetInfo.GetTarget()))
			{
				AppendStep(new StepINodeAnimateStateFactory(targetInfo.GetTarget(), NodeConfig.TRIGGER.Hurt_Melee, true));
			}

			// Each damage entry adds one random roll; rolls of 2 and 3 give 5. With no damages the
			// total is 0, and the gain text still shows 0.
			int nbCollected = 0;
			foreach (IHitInfoDamage d in targetInfo.GetDamages())
			{
				nbCollected += d.GetDamage().GetRandom();
			}

			yield return Execute(new TaskNodePlayerTacticalPointAdd(Data.Level.DungeonManager.GetMechanicus(), nbCollected));

			AppendStep(new StepVFXPlay<VFX>(
				AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone,
				item.GetCenterPosition(),
				item.GetCenterPosition()
				)
			);

			AppendStep(
				new StepHUDINodeTextInfoShow(item, 1.3f)
					.SetLine3(
						I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, nbCollected),
						ColorConstant.cognitionUIColor
					)
			);
			// Matches the 1.3 second HUD text duration, so the cleanup steps come after the text's
			// display time.
			AppendStep(new StepWait(1.3f));

			AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

			// Runs even when the target is dead, unlike the look-at and hurt steps above.
			AppendStep(new StepNodeCleanTriggerEvents(targetInfo.GetTarget().Get()));
		}

		public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
		{
			targetInfo = targetDestroyableInfo;
		}

		/// <summary>
		/// Ignored, and GetAttackType always reports NONE.
		/// </summary>
		public void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
		{
		}

		public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
		{
			return TaskConfig.TASK_ATTACK_TYPE.NONE;
		}
	}
}

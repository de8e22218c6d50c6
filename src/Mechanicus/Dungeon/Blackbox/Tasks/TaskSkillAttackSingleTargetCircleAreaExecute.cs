/*
 * Stages a skill that strikes one chosen target and then resolves a circular area effect on every
 * target in the target list. CanAttack adds a targetability check on the default target to the
 * base checks. Attack starts the attacker's attack action on the default target. Hit then queues
 * three things: a wait for that target's Attack_Hit event, a circle visual effect sized from the
 * skill's area range, and a hit or disintegration for each target on its own character layer.
 * Subclasses supply only the circle visual step.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskSkillAttackSingleTargetCircleAreaExecute : TaskINodeSkillableSkillTargetDestroyableExecute
	{
		protected TaskSkillAttackSingleTargetCircleAreaExecute()
		{
		}


		protected TaskSkillAttackSingleTargetCircleAreaExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill) :
			base(nodeSkillable, skill)
		{
		}


		protected override bool CanAttack()
		{
			if (!base.CanAttack())
				return false;

			if (!SearchINodeDestroyableConstraints.Targetable(GetDefaultTargetInfo().GetTarget()))
				return false;

			return true;
		}


		protected override IEnumerator StartAttack()
		{
			yield return Attack();
		}


		/// <summary>
		/// Queues nothing when the default target is null or not targetable. The attack action is
		/// given only the default target, while Hit spreads the effect to all targets; afterwards
		/// it waits for the timeline to drain, then adds a one-second pause.
		/// </summary>
		private IEnumerator Attack()
		{
			INodeDestroyable nodeTargeted = GetDefaultTargetInfo().GetTarget();
			if (nodeTargeted == null)
				yield break;

			if (!SearchINodeDestroyableConstraints.Targetable(nodeTargeted))
				yield break;

			ActionINodeAttack action = AddAction(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
			action.DefaultAttack(new List<TargetDestroyableInfo>{ GetDefaultTargetInfo() }, null, HitInfo.emptyHit);

			yield return Hit();

			yield return WaitUntilTimelineEmpty.Default;
			AppendStep(new StepWait(1));
		}


		protected IEnumerator Hit()
		{
			Vector3 startPosition = GetDefaultTargetInfo().GetTargetPoint();
			// For a dead target the effect starts at its center raised 0.3 units instead of at the
			// usual target point.
			if (SearchAllConstraints.Dead(GetDefaultTargetInfo().GetTarget()))
				startPosition = GetDefaultTargetInfo().GetTarget().GetCenterPosition() + new Vector3(0, 0.3f, 0);

			// The range maximum acts as a radius, so the scale doubles it: a max range of 3 gives
			// a scale of 6 on every axis.
			float scaleRange = skill.Get<Data.Skills.SkillBehaviourTarget>().GetInfo(1).GetAreaRange().GetRange().Max;
			Vector3 scale = Vector3.one * scaleRange * 2;

			// Each target's layer later waits on this step, so no target reacts before the main
			// target raises Attack_Hit.
			Step stepAttackStart = new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit);
			AppendStep(stepAttackStart, TimelineConfig.LAYER.INTERACTIVE_1);

			AppendStep(GetCircleVfxStep(GetDefaultTargetInfo(), startPosition, scale)
				.SetStepStarted(() =>
				{
					// The start and end of the visual step raise Attack_Hit and Attack_Hit_End on
					// every target; the hit tasks below are built around these two events.
					foreach (TargetDestroyableInfo target in GetTargetInfos())
						target.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit.ToString());
				})
				.SetStepEnded(() =>
				{
					foreach (TargetDestroyableInfo target in GetTargetInfos())
						target.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit_End.ToString());
				}), TimelineConfig.LAYER.INTERACTIVE_1);

			for (int i = 0; i < GetTargetInfos().Count; i++)
			{
				TargetDestroyableInfo target = GetTargetInfos()[i];
				// Each index gets its own character layer, so the targets' reactions can run side
				// by side.
				TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);

				AppendStep(new StepWaitStep(stepAttackStart), layer);

				// Dead targets are disintegrated instead of hit. Living ones turn at once toward
				// the main target's center, then take a basic hit and then buffs.
				if (SearchAllConstraints.Dead(target.GetTarget()))
				{
					yield return Execute(new TaskINodeDestroyableDisintegrate(target.GetTarget(), item)
						.SetStepLayer(layer));
				}
				else
				{
					AppendStep(new StepINodeLookAt(target.GetTarget(), GetDefaultTargetInfo().GetTarget().GetCenterPosition()).SetIsTarget().SetInstant(), layer);

					IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(target, attackType);
					yield return Execute(new TaskINodeSkillableHitFactory(target.GetTarget(), item, hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit, null, NodeConfig.EVENT.Attack_Hit_End).SetDisableDialog(true)
						.SetStepLayer(layer));
					yield return ApplyBuffs(target.GetTarget(), layer);

					// Added without a layer argument, this step holds later steps until this
					// target's layer has finished.
					AppendStep(new StepWaitLastStepLayer(layer));
				}
			}
		}


		protected abstract Step GetCircleVfxStep(TargetDestroyableInfo target, Vector3 start, Vector3 scale);
	}
}

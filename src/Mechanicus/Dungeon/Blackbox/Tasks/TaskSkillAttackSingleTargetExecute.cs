/*
 * Runs a single-target skill attack along one of three paths. A dead target is disintegrated; a
 * dodged attack plays the target's dodge while the shot flies past; a landed attack plays the
 * attack, applies buffs and runs the hit task. All steps use the character layer, and each path
 * ends with a wait on that layer. Hit is an empty virtual hook that subclasses override; each path
 * calls it right after queuing its attack action.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillAttackSingleTargetExecute : TaskINodeSkillableSkillTargetDestroyableExecute
	{
		public TaskSkillAttackSingleTargetExecute()
		{
		}


		public TaskSkillAttackSingleTargetExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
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


		protected override IEnumerator AfterCounterAttack()
		{
			yield return base.AfterCounterAttack();
		}


		private IEnumerator Attack()
		{
			INodeDestroyable nodeTargeted = GetDefaultTargetInfo().GetTarget();
			// The layer is taken before the null check and is shared by every path below.
			TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer();

			if (nodeTargeted == null)
				yield break;

			if (SearchAllConstraints.Dead(nodeTargeted))
			{
				// Lets earlier steps on the layer finish before the disintegration starts.
				AppendStep(new StepWaitLastStepLayer(), layer);

				yield return Disintegrate(layer);
				yield break;
			}

			// The target turns toward the attacker's center before the outcome is checked.
			AppendStep(new StepINodeLookAt(nodeTargeted, item.GetCenterPosition()).SetIsTarget(), layer);
			AppendStep(new StepWaitLastStepLayer(), layer);

			// This single hit info drives the dodge path, the attack action and the hit task, so
			// all of them agree on the outcome.
			IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(GetDefaultTargetInfo(), attackType);
			// skip if dodged skill attack
			if (!hitInfoBasicAttack.HasHit())
			{
				yield return Dodge(layer, hitInfoBasicAttack);

				// The miss is still passed on as an action on the layer before returning.
				AddAction(new ActionHitInfo(hitInfoBasicAttack, GetDefaultTargetInfo(), layer));
				yield break;
			}

			ActionINodeAttack action = AddAction(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
			action.DefaultAttack(GetTargetInfos(), null, hitInfoBasicAttack);
			yield return ApplyBuffs(GetDefaultTargetInfo().GetTarget());
			yield return Execute(new TaskINodeSkillableHitFactory(item, item, hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit, null, NodeConfig.EVENT.Attack_Hit_End)
				.SetStepLayer(layer));

			yield return Hit();

			// Waits until the timeline is empty, then adds a one-second pause and a wait on the
			// layer.
			yield return WaitUntilTimelineEmpty.Default;
			AppendStep(new StepWait(1), layer);
			AppendStep(new StepWaitLastStepLayer(layer));
		}


		protected virtual IEnumerator Hit()
		{
			yield break;
		}


		private IEnumerator Disintegrate(TimelineConfig.LAYER layer)
		{
			// The attack is aimed at the corpse's center raised 0.3 units and carries the empty
			// hit.
			Vector3 hitPoint = GetDefaultTargetInfo().GetTarget().GetCenterPosition();
			hitPoint.y += 0.3f;

			ActionINodeAttack actionDisintegrate = AddAction(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
			actionDisintegrate.DefaultAttack(GetTargetInfos(), new List<Vector3?>{hitPoint}, HitInfo.emptyHit);

			yield return Hit();

			// The disintegration waits for the Attack_Hit event on the target.
			AppendStep(new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
			yield return Execute(new TaskINodeDestroyableDisintegrate(GetDefaultTargetInfo().GetTarget(), item)
				.SetStepLayer(layer));

			AppendStep(new StepWait(1), layer);
			AppendStep(new StepWaitLastStepLayer(layer));
		}


		private IEnumerator Dodge(TimelineConfig.LAYER layer, IHitInfo hitInfo)
		{
			// First throws if the attacker has no search points.
			Transform searchPoint = item.GetSearchPoints().First();

			Ray ray = new Ray(searchPoint.position, GetDefaultTargetInfo().GetTargetPoint() - searchPoint.position);
			// The ray runs from the search point through the target point out to the search range
			// maximum plus 2, for example 7 units for a maximum of 5. The shot ends where the ray
			// hits something, or else at the ray's far end, past the dodging target.
			RaycastHit? hit = CheckHit(GetDefaultTargetInfo(), ray, GetDefaultTargetInfo().GetResearcher().GetAreaRange().GetRange().Max + 2);

			Vector3 hitPoint = ray.GetPoint(GetDefaultTargetInfo().GetResearcher().GetAreaRange().GetRange().Max + 2);
			if (hit != null)
				hitPoint = hit.Value.point;

			AppendStep(new StepINodeAnimateStateFactory(GetDefaultTargetInfo().GetTarget(), NodeConfig.TRIGGER.Dodge, true), layer);

			ActionINodeAttack action = AddAction(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
			action.DefaultAttack(GetTargetInfos(), new List<Vector3?>{hitPoint}, hitInfo);

			// The dodge lasts 0.3 seconds plus however long the target takes to raise
			// Attack_Hit_End, and only then is Dodge_End triggered.
			AppendStep(new StepWait(0.3f), layer);
			AppendStep(new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit_End), layer);

			yield return Hit();

			AppendStep(new StepINodeAnimateStateFactory(GetDefaultTargetInfo().GetTarget(), NodeConfig.TRIGGER.Dodge_End, false), layer);

			AppendStep(new StepWaitLastStepLayer(layer));
			yield break;
		}
	}
}

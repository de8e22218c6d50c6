/*
 * Runs a skill that collects a tactical point. After the base skill steps, it turns the caster
 * toward the target and runs the collect task without adding cognition. If the point can no longer
 * be collected, it then disables the point and hides its HUD bar. AddTargetInfo must supply the
 * target before Execute runs.
 */
using UnityEngine;
using System.Collections;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using DG.Tweening;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Blackbox.GameEffects;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillAcanthriteCollectCognitionExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillTargetCollectable
	{
		TargetTacticalPointCollectableInfo target;

		public TaskSkillAcanthriteCollectCognitionExecute() : base() { }

		public TaskSkillAcanthriteCollectCognitionExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		IEnumerator ITask.Execute()
		{
			yield return base.Execute();
			AppendStep(new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360f, Ease.InSine));
			yield return Execute(new TaskINodeTacticalPointCollect(target.GetTarget(), item.GetNodePlayer(), target.GetTarget().GetTacticalPoint(), item.GetCenterPosition()).DoNotAddCognition());
			// Checked after the collect task has run, so the point's state already includes this
			// collection; a point that can still be collected stays enabled with its bar shown.
			if (SearchINodeTacticalPointCollectableConstraints.CanBeCollected(target.GetTarget()) == false)
			{
				AddAction(new ActionINodeTacticalPointCollectableDisable(target.GetTarget()));
				AppendStep(new StepHUDTacticalPointBarHide(target.GetTarget()));
			}
		}

		public void AddTargetInfo(TargetTacticalPointCollectableInfo targetCollectableInfo)
		{
			target = targetCollectableInfo;
		}
	}
}

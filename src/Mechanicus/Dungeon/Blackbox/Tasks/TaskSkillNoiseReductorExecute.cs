/*
 * Plays the noise reductor skill over an area. The user plays the praying animation and pauses,
 * then a sound plays on the user. An area effect plays at the destination node, scaled from the
 * skill's area range. Each listed target then gets a debuff effect and an instant life-reveal
 * action. All steps are appended before the base Execute is yielded at the end.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillNoiseReductorExecute : TaskINodeSkillableSkillExecute
	{
		private List<TargetDestroyableInfo> targets;
		private readonly GridNode destination;
		
		public TaskSkillNoiseReductorExecute(){}
		
		public TaskSkillNoiseReductorExecute(INodeSkillable nodeSkillable, ISkill skill, List<TargetDestroyableInfo> targets, GridNode destination) : base(nodeSkillable, skill)
		{
			this.targets = targets;
			this.destination = destination;
		}
		
		public override IEnumerator Execute()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying));
			AppendStep(new StepWait(1.3f));

			AppendStep(new StepFmodEventPlayOneShotAttached("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_NoiseReductor", item.Get().gameObject));
			
			// Horizontal scale is the area range's Max divided by 4, with height fixed at 1; for
			// example, Max 8 gives a scale of (2, 1, 2).
			Vector3 scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max / 4f;
			scale.y = 1f;
			AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().necronArea, destination.Position)
				.SetScale(scale));
			
			// With an empty targets list, only the area effect and the waits play.
			foreach (TargetDestroyableInfo targetDestroyableInfo in targets)
			{
				AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().genericDebuffAdded, targetDestroyableInfo.GetTarget().GetCenterPosition()));
				// Life reveal goes through AddAction rather than AppendStep and is marked instant.
				AddAction(new ActionINodeDestroyableRevealLife(targetDestroyableInfo.GetTarget())
					.SetInstant());
			}
			
			AppendStep(new StepWait(1.5f));
			yield return base.Execute();
		}
	}
}

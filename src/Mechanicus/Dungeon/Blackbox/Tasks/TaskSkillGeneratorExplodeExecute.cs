/*
 * Runs an area explosion skill after the base skill execution has finished. Each target the
 * skill's default search finds is handled one of two ways: targets already counted as dead are
 * disintegrated, followed by a one-second wait, and the rest take a flat-damage hit with the
 * caster as source.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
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
	public class TaskSkillGeneratorExplodeExecute : TaskINodeSkillableSkillExecute
	{
		public TaskSkillGeneratorExplodeExecute() : base()
		{
		}

		public TaskSkillGeneratorExplodeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
		{
		}

		public override IEnumerator Execute()
		{
			// The base execution must finish before targets are searched and damaged.
			yield return base.Execute();

			SkillBehaviourTarget bTarget = skill.Get<SkillBehaviourTarget>();
			TargetDestroyableSearch search = new TargetDestroyableSearch(item, bTarget.GetDefaultInfo());
			search.SearchTarget(false);
			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				if (SearchAllConstraints.Dead(target.GetTarget()))
				{
					// kill the target
					yield return Execute(new TaskINodeDestroyableDisintegrate(target.GetTarget(), item));
					AppendStep(new StepWait(1));
					continue;
				}

				// A fresh target info is built per living target, with its researcher set to the
				// skill's default targeting info, so the hit uses that targeting.
				TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(item, target.GetTarget());
				targetInfo.SetResearcher(bTarget.GetDefaultInfo());

				HitInfoFlatDamage hit = new HitInfoFlatDamage(targetInfo);
				yield return Execute(new TaskINodeSkillableHitFactory(item, item, hit, skill, NodeConfig.EVENT.None, null, NodeConfig.EVENT.None));
			}
		}
	}
}

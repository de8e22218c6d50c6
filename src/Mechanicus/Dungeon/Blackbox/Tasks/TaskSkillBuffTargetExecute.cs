/*
 * Execute flow for skills that buff targets. After the standard skill execution, it searches
 * targets using the default info of the skill's SkillBehaviourTarget. It adds every buff from
 * SkillBehaviourTargetBuffable to each target found, then calls the subclass's BuffAdded for that
 * target.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskSkillBuffTargetExecute : TaskINodeSkillableSkillExecute {
		protected TaskSkillBuffTargetExecute () { }
		protected TaskSkillBuffTargetExecute (INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
		public override IEnumerator Execute ()
		{
			// The base flow's early stop for special attacks ends only its own enumerator, so
			// target buffing still follows.
			yield return base.Execute();

			SkillBehaviourTarget bTarget = skill.Get<SkillBehaviourTarget> ();
			TargetBuffableSearch targetSearch = new TargetBuffableSearch (item, bTarget.GetDefaultInfo ());
			targetSearch.SearchTarget (false);
			foreach (TargetBuffableInfo target in targetSearch.GetTargets()) {
				// The buffs are added through a new info from the caster to the found target,
				// while BuffAdded receives the original search result.
				TargetBuffableInfo targetBuffable = new TargetBuffableInfo (item, target.GetTarget ());
				targetBuffable.SetResearcher (bTarget.GetDefaultInfo ());
				foreach (Mechanicus.Dungeon.Data.Buffs.Buff buff in skill.Get<SkillBehaviourTargetBuffable> ().GetBuffs ()) {
					yield return Execute (new TaskINodeBuffableAdd (targetBuffable.GetTarget (), buff));
				}
				yield return BuffAdded (target);
			}
		}
		protected abstract IEnumerator BuffAdded (TargetBuffableInfo target);
	}
}

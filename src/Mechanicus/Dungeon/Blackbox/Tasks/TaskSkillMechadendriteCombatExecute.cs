/*
 * Adds a sound to the mechadendrite combat attack and otherwise keeps the single-target execute
 * behaviour.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteCombatExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillMechadendriteCombatExecute()
		{
		}

		public TaskSkillMechadendriteCombatExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		/// <summary>
		/// The one-shot FMOD event is appended before the base attack steps, so it is queued ahead
		/// of them in the timeline.
		/// </summary>
		protected override IEnumerator StartAttack()
		{
			AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_MechadendriteCOMBAT", 0f));

			yield return base.StartAttack();
		}
	}
}

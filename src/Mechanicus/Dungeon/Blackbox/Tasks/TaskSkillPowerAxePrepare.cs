/*
 * Power axe prepare task relying wholly on the single-target prepare base, with constructors that
 * pass the caster and skill straight through.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPowerAxePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillPowerAxePrepare()
		{
		}

		public TaskSkillPowerAxePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

	}
}

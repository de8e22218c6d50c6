/*
 * Phosphor serpenta prepare task that leaves targeting to the single-target prepare base; the two
 * constructors add nothing beyond calling it.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPhosphorSerpentaPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillPhosphorSerpentaPrepare()
		{
		}

		public TaskSkillPhosphorSerpentaPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

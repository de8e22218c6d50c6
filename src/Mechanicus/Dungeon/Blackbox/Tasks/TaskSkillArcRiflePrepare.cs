/*
 * Arc rifle prepare task: all aiming and target selection come from the single-target chain
 * cone-area prepare base, since no member is overridden here.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillArcRiflePrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		public TaskSkillArcRiflePrepare()
		{
		}

		public TaskSkillArcRiflePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

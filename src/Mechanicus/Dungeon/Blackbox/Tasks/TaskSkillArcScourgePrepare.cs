/*
 * Adds no members to TaskSkillAttackSingleTargetChainConeAreaPrepare. Its second constructor
 * passes the skill owner and the skill to the base unchanged.
 */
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
	public class TaskSkillArcScourgePrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		public TaskSkillArcScourgePrepare()
		{
		}

		public TaskSkillArcScourgePrepare(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

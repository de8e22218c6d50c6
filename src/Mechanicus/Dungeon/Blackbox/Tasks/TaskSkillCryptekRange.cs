/*
 * Holds the Cryptek range prepare and execute tasks. They override nothing and just hand the
 * skillable node and skill to the single-target attack bases, which do all of the targeting and
 * hitting.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using DG.Tweening;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCryptekRangePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillCryptekRangePrepare() : base() { }

		public TaskSkillCryptekRangePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillCryptekRangeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillCryptekRangeExecute() : base() { }

		public TaskSkillCryptekRangeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

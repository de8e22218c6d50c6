/*
 * Declares the prepare and execute tasks for the Acanthrite melee skill. Neither overrides
 * anything, so each constructor only forwards the skillable node and skill to the single-target
 * attack bases, and those bases supply all targeting, timing and hit handling.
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
	public class TaskSkillAcanthriteMeleePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillAcanthriteMeleePrepare() : base() { }

		public TaskSkillAcanthriteMeleePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillAcanthriteMeleeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillAcanthriteMeleeExecute() : base() { }

		public TaskSkillAcanthriteMeleeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

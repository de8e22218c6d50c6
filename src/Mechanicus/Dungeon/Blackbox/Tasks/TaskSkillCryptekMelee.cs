/*
 * Declares the Cryptek melee prepare and execute tasks. Both are thin subclasses of the
 * single-target attack bases that only forward their constructors, so every behaviour of this
 * skill is inherited from those bases.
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
	public class TaskSkillCryptekMeleePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillCryptekMeleePrepare() : base() { }

		public TaskSkillCryptekMeleePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillCryptekMeleeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillCryptekMeleeExecute() : base() { }

		public TaskSkillCryptekMeleeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}

/*
 * Declares the prepare and execute tasks for wraith melee. Both inherit all behaviour from the
 * single-target attack prepare and execute tasks without overriding anything. Each has a
 * parameterless constructor and one that passes the node and skill to its base.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillWraithMeleePrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillWraithMeleePrepare ()
		{
		}

		public TaskSkillWraithMeleePrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}
	}

	/// <summary>
	/// Has no logic of its own, so any change to the single-target execute task changes this skill
	/// too.
	/// </summary>
	public class TaskSkillWraithMeleeExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillWraithMeleeExecute ()
		{
		}

		public TaskSkillWraithMeleeExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{
		}
	}
}

/*
 * Defines the prepare and execute tasks for the defensive protocol skill. Execute first runs the
 * inherited skill-execute logic. It then appends the generic buff-added VFX at the caster's center
 * and closes the skill through the skill-end task. The prepare task only forwards its constructor
 * arguments and adds no behaviour of its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillDefensiveProtocolExecute : TaskINodeSkillableSkillExecute
	{
		public TaskSkillDefensiveProtocolExecute ()
		{

		}

		public TaskSkillDefensiveProtocolExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{

		}

		override public IEnumerator Execute ()
		{
			yield return base.Execute ();

			// Appended only after base.Execute has finished, so the effect is queued behind any
			// steps the base class added.
			AppendStep (new StepVFXPlay<VFX> (AssetLibrary.Get<VFXLibrary> ().genericBuffAdded, item.GetCenterPosition ()));

			// Skill end comes last, after the effect step is queued.
			yield return Execute (new TaskINodeSkillableSkillEnd (item, skill));
		}
	}

	public class TaskSkillDefensiveProtocolPrepare : TaskINodeSkillableSkillPrepare
	{
		public TaskSkillDefensiveProtocolPrepare ()
		{

		}

		public TaskSkillDefensiveProtocolPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable,
			skill)
		{

		}
	}
}

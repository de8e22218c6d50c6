/*
 * Adds nothing to TaskSkillAttackLineThroughtTargetsExecute. Its second constructor passes the
 * skill owner and the skill to the base constructor unchanged.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPlasmaCulverinExecute : TaskSkillAttackLineThroughtTargetsExecute
	{
		public TaskSkillPlasmaCulverinExecute()
		{
		}

		public TaskSkillPlasmaCulverinExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

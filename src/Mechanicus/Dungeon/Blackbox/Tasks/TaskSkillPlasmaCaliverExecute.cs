/*
 * Adds nothing to TaskSkillAttackLineThroughtTargetsExecute. Its second constructor forwards the
 * skill owner and the skill to the base unchanged.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPlasmaCaliverExecute : TaskSkillAttackLineThroughtTargetsExecute
	{
		public TaskSkillPlasmaCaliverExecute()
		{
		}

		public TaskSkillPlasmaCaliverExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

/*
 * Adds nothing to TaskSkillAttackLineThroughtTargetsExecute. Its second constructor forwards the
 * skill owner and the skill to the base constructor unchanged.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillEradicationRayExecute : TaskSkillAttackLineThroughtTargetsExecute
	{
		public TaskSkillEradicationRayExecute()
		{
		}

		public TaskSkillEradicationRayExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

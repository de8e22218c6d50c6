/*
 * Adds nothing to TaskSkillAttackConeAreaTargetMultiProjectilesExecute. Its behaviour is
 * inherited, and its second constructor passes the skill owner and the skill to the base
 * unchanged.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.Utilities;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPhosphorBlasterExecute : TaskSkillAttackConeAreaTargetMultiProjectilesExecute
	{
		public TaskSkillPhosphorBlasterExecute()
		{
		}

		public TaskSkillPhosphorBlasterExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

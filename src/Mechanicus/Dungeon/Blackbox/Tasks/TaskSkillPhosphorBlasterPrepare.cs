/*
 * Adds nothing to TaskSkillAttackConeAreaTargetMultiProjectilesPrepare. Its behaviour is
 * inherited, and its second constructor forwards the skill owner and the skill unchanged.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using Sirenix.Utilities;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Core = Mechanicus.Dungeon.Config.NodeConfig;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPhosphorBlasterPrepare : TaskSkillAttackConeAreaTargetMultiProjectilesPrepare
	{
		public TaskSkillPhosphorBlasterPrepare()
		{
		}

		public TaskSkillPhosphorBlasterPrepare(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

/*
 * Differs from TaskSkillAttackLineThroughtTargetsPrepare only in the line width it reports.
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
	public class TaskSkillPlasmaCaliverPrepare : TaskSkillAttackLineThroughtTargetsPrepare
	{
		public TaskSkillPlasmaCaliverPrepare()
		{
		}

		public TaskSkillPlasmaCaliverPrepare(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

        /// <summary>
        /// A fixed 0.2, matching the eradication ray, plasma culverin and solar atomiser prepare
        /// tasks.
        /// </summary>
        protected override float GetLineWidth()
        {
	        return 0.2f;
        }
	}
}

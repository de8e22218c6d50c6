/*
 * Differs from TaskSkillAttackSingleTargetCircleAreaPrepare only in its ChainOnTheMainTarget
 * answer.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillTorsionCannonPrepare : TaskSkillAttackSingleTargetCircleAreaPrepare
	{
		public TaskSkillTorsionCannonPrepare()
		{
		}

		public TaskSkillTorsionCannonPrepare(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}

		/// <summary>
		/// Returns true in every case, the same answer as the heavy grav cannon prepare task.
		/// </summary>
		protected override bool ChainOnTheMainTarget() 
		{
			return true;
		}
	}
}

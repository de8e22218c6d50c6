/*
 * Cone-area multi-projectile attack execute task that only changes two of the base class's tuning
 * values: it returns zero for the wait between projectiles and zero for the maximum projectiles on
 * empty nodes.
 */
using Mechanicus.Data.Entities;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordAgrolekhMeleeExecute : TaskSkillAttackConeAreaTargetMultiProjectilesExecute
	{
		public TaskSkillLordAgrolekhMeleeExecute()
			: base()
		{
		}

		public TaskSkillLordAgrolekhMeleeExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}

		protected override float WaitBetweenProjectiles()
		{
			// Zero gives no pause between projectiles.
			return 0f;
		}

		protected override int GetMaxProjectilesOnEmptyNodes()
		{
			// With zero here, empty nodes in the cone receive no projectiles.
			return 0;
		}
	}
}

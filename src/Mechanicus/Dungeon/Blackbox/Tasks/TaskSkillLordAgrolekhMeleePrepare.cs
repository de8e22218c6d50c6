/*
 * Prepare counterpart of the cone-area multi-projectile attack; both constructors only forward to
 * the base class, so all preparation is inherited.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordAgrolekhMeleePrepare : TaskSkillAttackConeAreaTargetMultiProjectilesPrepare
	{
		public TaskSkillLordAgrolekhMeleePrepare() : base()
		{
		}

		public TaskSkillLordAgrolekhMeleePrepare(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
			: base(nodeSkillable, skill)
		{
		}
	}
}

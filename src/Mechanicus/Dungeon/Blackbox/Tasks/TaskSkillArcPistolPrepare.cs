/*
 * Supplies the arc pistol's prepare phase by inheriting the single-target chain cone-area prepare
 * logic unchanged; both constructors only pass through to the base.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillArcPistolPrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		public TaskSkillArcPistolPrepare()
		{
		}

		public TaskSkillArcPistolPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
		{
		}
	}
}

/*
 * Declares the execute and prepare tasks for this skill. Both only forward their constructors to
 * the single-target attack bases, so all targeting and attack behaviour is inherited from those
 * bases.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCrushingBlowExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillCrushingBlowExecute()
		{
		}

		public TaskSkillCrushingBlowExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
		{
		}
	}

	public class TaskSkillCrushingBlowPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillCrushingBlowPrepare()
		{
		}

		public TaskSkillCrushingBlowPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
		{
		}
	}
}

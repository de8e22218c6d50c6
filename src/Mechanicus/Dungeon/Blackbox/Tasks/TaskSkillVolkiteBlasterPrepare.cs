/*
 * Inherits all behaviour from TaskSkillAttackSingleTargetPrepare. Its second constructor forwards
 * the skill owner and the skill.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillVolkiteBlasterPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillVolkiteBlasterPrepare()
		{
		}

		public TaskSkillVolkiteBlasterPrepare(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

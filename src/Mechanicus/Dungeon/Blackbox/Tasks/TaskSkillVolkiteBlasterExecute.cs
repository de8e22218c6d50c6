/*
 * Inherits all behaviour from TaskSkillAttackSingleTargetExecute. Its second constructor forwards
 * the skill owner and the skill.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillVolkiteBlasterExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillVolkiteBlasterExecute()
		{
		}

		public TaskSkillVolkiteBlasterExecute(
			INodeSkillable nodeSkillable,
			ISkill skill) : base(
			nodeSkillable,
			skill)
		{
		}
	}
}

using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchISkillConstraints
	{
		/// <summary>
		/// Passive skills are never usable; others need CanUse to report ERROR.NONE.
		/// </summary>
		public static bool Usable(this ISkill skill)
		{
			if (skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.PASSIVE)) return false;
			if (skill.GetInfo().CanUse() != Config.ActionErrorConfig.ERROR.NONE) return false;
			return true;
		}
	}
}

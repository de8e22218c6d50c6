/*
 * Singleton buff tagged with a SkillBehaviourTag.TAG, which Clone copies onto the clone returned
 * by base.Clone.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffCounterExecuteSkill : Buff, IBuffSingleton, IBuff
	{
		public SkillBehaviourTag.TAG skillTag;

		public override object Clone()
		{
			BuffCounterExecuteSkill obj = base.Clone() as BuffCounterExecuteSkill;
			obj.skillTag = skillTag;
			return obj;
		}
	}
}

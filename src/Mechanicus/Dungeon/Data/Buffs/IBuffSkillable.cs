/*
 * A buff that exposes a list of skills.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffSkillable : IBuff 
    {
        List<ISkill> GetSkills();
    }
}

/*
 * An attributable owner that exposes its skill container.
 */
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public interface ISkillable : IAttributable
    {
        SkillContainer GetSkills();
    }
}

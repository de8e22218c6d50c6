/*
 * Binds a skill button to the node that uses the skill and to the skill itself.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.UI
{
    public interface IBtnSkill
    {
        // =============== METHODS ================

        void Initialize(INodeSkillable nodeSkillable, ISkill skillExecutable);
    }
}

/*
 * Skill info panel: initialize it with a skill, then refresh and show it.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.UI
{
    public interface IUISkillInfo
    {
        // =============== METHODS ================

        void Initialize(ISkill skill);

        void Refresh();

        void Show();
    }
}

/*
 * Skill button that adds nothing to the base behaviour.
 */
namespace Mechanicus.Dungeon.UI
{
    public class UIBtnSkillReload : UIBtnSkill
    {
    }
}

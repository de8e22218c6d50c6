using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// Skill tooltip panel of the hub, filled directly from a skill instance.
    /// </summary>
    public class UIArkMechSkillInfo : UISkillInfoBase
    {
        public void Populate(ISkill skill)
        {
            ((IUISkillInfo)this).Initialize(skill);
        }
    }
}

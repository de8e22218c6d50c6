/*
 * Adapts an equipped skill to IUIBuff so passive skills can appear in the buff list. The name,
 * description and icon come from the skill's SkillBehaviourDescription and SkillBehaviourIcons
 * parts, with an empty string or a null icon when a part is absent.
 */
using I2.Loc;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.Utilities;
using UnityEngine;

public class UIBuffSkill : IUIBuff
{
    private readonly ISkill skill;

    public UIBuffSkill(ISkill skill)
    {
        this.skill = skill;
    }

    string IUIBuff.GetName()
    {
        SkillBehaviourDescription description = skill.Get<SkillBehaviourDescription>();
        if (description == null)
        {
            return string.Empty;
        }
        return LocalizationManager.GetTranslation(description.skillName);
    }

    string IUIBuff.GetDescription()
    {
        SkillBehaviourDescription description = skill.Get<SkillBehaviourDescription>();
        if (description == null)
        {
            return string.Empty;
        }

        // Every translated line gets a trailing newline, so two entries give "first\nsecond\n" and
        // no entries give an empty string.
        string agregateDescription = string.Empty;
        foreach (ILocalizable desc in description.GetDescription())
        {
            agregateDescription += desc.Translate() + "\n";
        }

        return agregateDescription;
    }

    Sprite IUIBuff.GetIcon()
    {
        SkillBehaviourIcons icons = skill.Get<SkillBehaviourIcons>();
        if (icons == null)
        {
            return null;
        }
        return icons.GetIcon();
    }


    Buff.DECREASE_BEHAVIOUR IUIBuff.GetDecreaseBehaviour()
    {
        return Buff.DECREASE_BEHAVIOUR.END_TURN;
    }

    /// <summary>
    /// A fixed -1 makes UIBuffInfo hide the remaining-turn label and icon for skills.
    /// </summary>
    int IUIBuff.GetNbTurn()
    {
        return -1;
    }
}

/*
 * Skill slot button. Setup fills it from an ISkill with an icon, cost pips under
 * cognitionContainer and an optional cooldown overlay, then leaves it unselected. Empty turns it
 * back into a blank slot, and Focus and Blur only toggle the selection image. The cooldown display
 * is reset at the start of each setup, so one button can be reused for different skills.
 */
using I2.Loc;
using DG.Tweening;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using UnityEngine.UI;

public class UISkillButton : UIIconButton
{
    public Image cooldownFillImage;
    public UIPanel cooldownPanel;
    public TMPro.TextMeshProUGUI cooldownText;
    [SerializeField]
    private Transform cognitionContainer;
    public Image imgEmpty;
    public Image imgSelected;
    
    public GameObject containerButton;

    public void Setup(ISkill skill)
    {
        gameObject.SetActive(true);
        containerButton.SetActive(true);
        imgEmpty.gameObject.SetActive(false);

        icon.sprite = skill.Get<SkillBehaviourIcons>().GetIcon();

        SetupCognition(skill);
        SetupCooldown(skill);

        Blur();
    }

    public void Focus()
    {
        imgSelected.gameObject.SetActive(true);
    }

    public void Blur()
    {
        imgSelected.gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides every pip and the button itself so only the empty-slot image shows. Setup undoes this.
    /// </summary>
    public void Empty()
    {
        foreach (Transform child in cognitionContainer.transform)
        {
            child.gameObject.SetActive(false);
        }
        gameObject.SetActive(false);
        containerButton.SetActive(false);
        imgEmpty.gameObject.SetActive(true);
    }

    /// <summary>
    /// Pips are the container's children, lit in order from the first. The loop stops when children
    /// run out, so a cost of 3 with two children lights only two.
    /// </summary>
    private void SetupCognition(ISkill skill)
    {
        if (cognitionContainer == null)
        {
            return;
        }

        SkillBehaviourTacticalPointCost skillCog = skill.Get<SkillBehaviourTacticalPointCost>();

        foreach (Transform child in cognitionContainer.transform)
        {
            child.gameObject.SetActive(false);
        }

        // A free skill or one with no cost behaviour shows no pips.
        if (skillCog == null || skillCog.GetCost() == 0)
        {
            return;
        }
        
        for (int i = 0; i < skillCog.GetCost(); i++)
        {
            if (cognitionContainer.transform.childCount <= i)
            {
                return;
            }

            Transform cogitation = cognitionContainer.transform.GetChild(i);
            if (cogitation == null)
            {
                continue;
            }

            cogitation.gameObject.SetActive(true);
        }
    }
    
     /// <summary>
     /// The overlay needs both the cooldown behaviour and the fill and text fields. A
     /// skill.GetCooldown() of 0 leaves the overlay hidden.
     /// </summary>
     private void SetupCooldown(ISkill skill)
    {
        SetCooldown(false);

        SkillBehaviourCooldown skillCD = skill.Get<SkillBehaviourCooldown>();
        if (skillCD == null || !IsCooldownSetup())
        {
            return;
        }

        int cooldown = skill.GetCooldown();
        if (cooldown == 0)
        {
            return;
        }

        SetCooldown(true);
        cooldownText.text = ScriptLocalization.UI.Btn_Skill_Cooldown.Format(
            cooldown.ToString());
        // The float cast avoids integer division: a skill.GetCooldown() of 2 over a
        // SkillBehaviourCooldown value of 4 gives 0.5, where integer division would give 0.
        float fillAmount = cooldown / (float)skillCD.GetCooldown();
        cooldownFillImage.fillAmount = fillAmount;
        // Dims the icon to 10% alpha while the skill is cooling down; SetCooldown(false), at the
        // start of each setup, restores it to opaque white.
        icon.color = new Color(1, 1, 1, .1f);
        cooldownPanel.Open();
    }

    private bool IsCooldownSetup()
    {
        return cooldownFillImage != null && cooldownText != null;
    }

    /// <summary>
    /// Does nothing unless both the fill image and the text are assigned, so the icon color is
    /// reset only when they are.
    /// </summary>
    private void SetCooldown(bool hasCooldown)
    {
        if (!IsCooldownSetup())
        {
            return;
        }
        
        if (!hasCooldown)
        {
            cooldownPanel.Close();
            cooldownFillImage.gameObject.SetActive(false);
            // The icon dimmed for an earlier skill's cooldown is made opaque again.
            icon.color = Color.white;
        }
        else
        {
            cooldownFillImage.gameObject.SetActive(true);
        }
    }
}

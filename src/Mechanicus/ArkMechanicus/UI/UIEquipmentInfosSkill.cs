/*
 * Fills a details panel either from a skill or from a plain equipment description. SetSkill asks
 * the skill for optional behaviours by type and fills the section for each one it finds:
 * translated description lines, icon, one instantiated dot per tactical point of cost, raw
 * cooldown and machine spirit text. The cost, cooldown and machine spirit sections are hidden when
 * their behaviour is missing or empty. SetEquipment hides those optional sections and shows only
 * the description text. Both methods end by forcing vertical layout on this object's
 * ContentSizeFitter and on one found through GetComponentInParent, so the panel resizes to the new
 * text.
 */
using System.Linq;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Skills;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIEquipmentInfosSkill : MonoBehaviour
    {
        public Image imgIcon;
        public TextMeshProUGUI txtItemDescription;
        [SerializeField] private GameObject machineSpiritContainer;
        public TextMeshProUGUI txtMachineSpiritEffect;
        public TextMeshProUGUI txtMachineSpiritDescription;
        [SerializeField] private GameObject cognitionCostContainer;
        public RectTransform cognitionPointContainer;
        public RectTransform prCognitionPoint;
        [SerializeField] private GameObject cooldownContainer;
        [SerializeField] private TextMeshProUGUI txtCooldown;

        void Start()
        {
        }

        public void SetSkill(ISkill skill)
        {
            var skillBehaviourDescription = skill.Get<SkillBehaviourDescription>();
            if (skillBehaviourDescription != null)
            {
                var content = string.Empty;
                // Each translated line ends with a newline, so the lines "a" and "b" become
                // "a\nb\n", with a trailing line break.
                foreach (var l in skillBehaviourDescription.GetDescription()) content += l.Translate() + "\n";

                txtItemDescription.text = content;
            }

            var skillBehaviourIcons = skill.Get<SkillBehaviourIcons>();
            // The icon is set only when both the behaviour and the image exist; otherwise the
            // previous sprite stays.
            if (skillBehaviourIcons != null && imgIcon != null) imgIcon.sprite = skillBehaviourIcons.GetIcon();

            var skillBehaviourTacticalPointCost = skill.Get<SkillBehaviourTacticalPointCost>();
            // A cost of zero hides the section just as a missing cost behaviour does.
            if (skillBehaviourTacticalPointCost == null || skillBehaviourTacticalPointCost.GetCost() == 0)
                cognitionCostContainer.SetActive(false);
            else
                cognitionCostContainer.SetActive(true);

            // A missing behaviour counts as cost 0, so the loops below only clear the old dots.
            var cost = skillBehaviourTacticalPointCost == null ? 0 : skillBehaviourTacticalPointCost.GetCost();

            // Removes the dots left by a previous skill before adding new ones; Destroy takes
            // effect at the end of the frame.
            for (var i = cognitionPointContainer.childCount - 1; i >= 0; i--)
                Destroy(cognitionPointContainer.GetChild(i).gameObject);

            // One prefab copy per point: a cost of 3 yields three dots.
            for (var i = 0; i < cost; i++)
                Instantiate(prCognitionPoint, cognitionPointContainer);

            var skillBehaviourCooldown = skill.Get<SkillBehaviourCooldown>();
            if (skillBehaviourCooldown != null)
            {
                cooldownContainer.SetActive(true);
                // Shows the raw cooldown value as returned by GetRawCooldown.
                txtCooldown.text = skillBehaviourCooldown.GetRawCooldown().ToString();
            }
            else
            {
                cooldownContainer.SetActive(false);
            }

            var skillBehaviourMachineSpirit = skill.Get<SkillBehaviourMachineSpirit>();
            if (skillBehaviourMachineSpirit != null &&
                skillBehaviourMachineSpirit.GetDescription().Any(l => true))
            {
                machineSpiritContainer.SetActive(true);
                txtMachineSpiritEffect.gameObject.SetActive(true);
                txtMachineSpiritDescription.gameObject.SetActive(true);
                var content = string.Empty;
                foreach (var l in skillBehaviourMachineSpirit.GetDescription()) content += l.Translate() + "\n";
                txtMachineSpiritDescription.text = content;
            }
            else
            {
                machineSpiritContainer.SetActive(false);
                txtMachineSpiritEffect.gameObject.SetActive(false);
                txtMachineSpiritDescription.gameObject.SetActive(false);
            }

            // Forces layout now, so the size matches the new text immediately instead of on the
            // next layout pass.
            var contentSizeFitter = GetComponent<ContentSizeFitter>();
            if (contentSizeFitter != null) contentSizeFitter.SetLayoutVertical();

            contentSizeFitter = GetComponentInParent<ContentSizeFitter>();
            if (contentSizeFitter != null) contentSizeFitter.SetLayoutVertical();
        }

        public void SetEquipment(string description)
        {
            // Equipment has no skill sections, so the optional parts are hidden and only the
            // description text is set.
            machineSpiritContainer.SetActive(false);
            txtMachineSpiritEffect.gameObject.SetActive(false);
            txtMachineSpiritDescription.gameObject.SetActive(false);
            cognitionCostContainer.SetActive(false);
            cooldownContainer.SetActive(false);

            txtItemDescription.text = description;
            var contentSizeFitter = GetComponent<ContentSizeFitter>();
            if (contentSizeFitter != null) contentSizeFitter.SetLayoutVertical();

            contentSizeFitter = GetComponentInParent<ContentSizeFitter>();
            if (contentSizeFitter != null) contentSizeFitter.SetLayoutVertical();
        }
    }
}

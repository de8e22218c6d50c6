/*
 * Displays one skill in a slot: its behaviour icon when the skill provides one, and a border
 * tinted by its damage type.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDFOVSkill : MonoBehaviour
    {
        public Image icon;
        public Image border;

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(ISkill skill)
        {
            gameObject.SetActive(true);

            //Icon
            SkillBehaviourIcons skillBehaviourIcons = skill.Get<SkillBehaviourIcons>();
            // Without a SkillBehaviourIcons component, the icon Image is disabled, so any sprite
            // left from an earlier skill is not seen.
            if (skillBehaviourIcons != null)
            {
                icon.enabled    = true;

                icon.sprite = skillBehaviourIcons.GetIcon();
            }
            else
            {
                icon.enabled    = false;
            }

            //Border color
            switch (skill.GetDamageType())
            {
                case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                    border.color = ColorConstant.armorEnergetic;
                    break;

                case Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                    border.color = ColorConstant.armorPhysical;
                    break;

                default:
                    border.color = ColorConstant.health;
                    break;
            }
        }
    }
}

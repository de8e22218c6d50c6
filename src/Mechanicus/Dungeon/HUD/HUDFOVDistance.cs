/*
 * Shows the distance to a target, whether it lies inside the field of view, and up to three attack
 * skill slots. Show activates the object, swaps the fovIn and fovNot markers, formats the distance
 * with a localized template, hides all three slots, then fills them from the skill list.
 */
using I2.Loc;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDFOVDistance : HUDElement
    {
        public GameObject fovNot;
        public GameObject fovIn;

        public TextMeshProUGUI txtDistance;

        public HUDFOVSkill skill1;
        public HUDFOVSkill skill2;
        public HUDFOVSkill skill3;

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(float distance, bool inFov, List<Data.Skills.ISkill> skills)
        {
            gameObject.SetActive(true);

            // When inFov is true, only the fovIn marker is shown.
            if (inFov)
            {
                fovNot.SetActive(false);
                fovIn.SetActive(true);
            }
            else
            {
                fovNot.SetActive(true);
                fovIn.SetActive(false);
            }

            txtDistance.text    = string.Format(ScriptLocalization.HUD.FOVMeter, distance);

            skill1.Hide();
            skill2.Hide();
            skill3.Hide();

            // A null list leaves all three slots hidden.
            if (skills != null)
            {
                int skillDistanceCount = 0;
                foreach (Data.Skills.ISkill skill in skills)
                {
                    // Every melee skill is shown in skill1, so when there are several, the last
                    // one in the list wins.
                    if (skill.GetBehaviourType().Is(Data.Skills.SkillBehaviourType.TYPE.ATTACK_MELEE))
                    {
                        skill1.Show(skill);
                    }
                    else if (skill.GetBehaviourType().Is(Data.Skills.SkillBehaviourType.TYPE.ATTACK_RANGE))
                    {
                        // Ranged skills fill skill2 and then skill3 in list order; once the
                        // counter reaches 2, neither branch matches and further ranged skills are
                        // not shown.
                        if (skillDistanceCount == 0)
                        {
                            skill2.Show(skill);

                            skillDistanceCount++;
                        }
                        else if (skillDistanceCount == 1)
                        {
                            skill3.Show(skill);

                            skillDistanceCount++;
                        }
                    }
                }
            }
        }
    }
}

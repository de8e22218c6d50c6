/*
 * Builds the servoskull's description list from the descriptions of sibling skills on the same
 * owner, found by tag. Initialize resets the list and lets the base fill it. It then appends the
 * extract entry, taken from the extract skill or from a fallback text, and a fixed scan entry.
 * Last come the entries from the necron damage, repair, techpriest buff and troop buff skills,
 * when the owner has them. DidLoad reruns Initialize once loading is complete.
 */
using System.Collections.Generic;
using ZenveVik.I2Localization;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourServoskullDescription : SkillBehaviourDescription
    {
        public SkillBehaviourServoskullDescription()
        {
        }

        protected override void Initialize()
        {
            // Clearing first lets Initialize run again from DidLoad without stacking a second copy
            // of the entries.
            skillDescriptions.Clear();
            base.Initialize();
            ISkill skillAttackExtractEnnemie = skill.GetSkillable().GetSkills()
                .GetInAllSkill(SkillBehaviourTag.TAG.SERVOSKULL_EXTRACT);
            if (skillAttackExtractEnnemie != null)
            {
                // Any skill found by tag must carry a SkillBehaviourDescription, and its whole
                // description list is appended.
                skillDescriptions.AddRange(skillAttackExtractEnnemie.Get<SkillBehaviourDescription>().GetDescription());
            }
            else
            {
                // With no extract skill, a base extract text is added with its cognition parameter
                // set to 1.
                SkillI2LocItem skillI2LocItemExtract = new SkillI2LocItem("Skill/ServoSkullBaseExtract",
                    new List<I2LocParamValue>()
                    {
                        new I2LocParamValue(SkillI2LocDynamicValue.PARAM_NAME.COGNITION.ToString(), 1.ToString())
                    }, null);
                skillDescriptions.Add(skillI2LocItemExtract);
            }

            SkillI2LocItem skillI2LocItemScan = new SkillI2LocItem("Skill/ServoSkullBaseScan", null, null);
            skillDescriptions.Add(skillI2LocItemScan);

            // The optional upgrades below are appended in this fixed order, each only if the owner
            // holds a skill with that tag.
            ISkill skillNecronDmg = skill.GetSkillable().GetSkills()
                .GetInAllSkill(SkillBehaviourTag.TAG.SERVOSKULL_NECRON_DAMAGE);
            if (skillNecronDmg != null)
            {
                skillDescriptions.AddRange(skillNecronDmg.Get<SkillBehaviourDescription>().GetDescription());
            }

            ISkill skillRepair = skill.GetSkillable().GetSkills()
                .GetInAllSkill(SkillBehaviourTag.TAG.SERVOSKULL_REPAIR);
            if (skillRepair != null)
            {
                skillDescriptions.AddRange(skillRepair.Get<SkillBehaviourDescription>().GetDescription());
            }

            ISkill skillTechpriestBuff = skill.GetSkillable().GetSkills()
                .GetInAllSkill(SkillBehaviourTag.TAG.SERVOSKULL_TECHPRIEST_BUFF);
            if (skillTechpriestBuff != null)
            {
                skillDescriptions.AddRange(skillTechpriestBuff.Get<SkillBehaviourDescription>().GetDescription());
            }

            ISkill skillTroopBuff =
                skill.GetSkillable().GetSkills().GetInAllSkill(SkillBehaviourTag.TAG.SERVOSKULL_TROOP_BUFF);
            if (skillTroopBuff != null)
            {
                skillDescriptions.AddRange(skillTroopBuff.Get<SkillBehaviourDescription>().GetDescription());
            }
        }

        protected override void DidLoad()
        {
            base.DidLoad();

            foreach (ISkill skillAllSkill in skill.GetSkillable().GetSkills().GetAllSkills())
            {
                foreach (SkillBehaviourTag.TAG tag in skillAllSkill.GetBehaviourTag().GetTags())
                {
                }
            }

            // Rebuilding here makes the list match the skills the owner holds once loading has
            // finished.
            Initialize();
        }
    }
}

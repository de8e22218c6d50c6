/*
 * Computes the refractor shield's effective cooldown. It gathers every BuffEnhancedRefractorShield
 * that any of the owner's skills grants through its owner-buff initializer, sums their
 * cooldownReduction and subtracts it from the base cooldown.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCooldownRefractorShield : SkillBehaviourCooldown
    {

        public SkillBehaviourCooldownRefractorShield()
        {
        }

        public override int GetCooldown()
        {
            ISkillable skillable = skill.GetSkillable();
            List<ISkill> skills = skillable.GetSkills().GetAllSkills().ToList();
            List<BuffEnhancedRefractorShield> buffs = new List<BuffEnhancedRefractorShield>();
            skills.ForEach(s =>
            {
                SkillBehaviourOwnerBuffableInitialize skillBehaviourOwnerBuffableInitialize = s.Get<SkillBehaviourOwnerBuffableInitialize>();
                if (skillBehaviourOwnerBuffableInitialize != null )
                {
                    // Skills lacking the initializer behaviour are ignored. Every matching buff
                    // they list is counted, so repeats add up.
                    buffs.AddRange(skillBehaviourOwnerBuffableInitialize.GetBuffs().Where(b => b is BuffEnhancedRefractorShield)
                        .Convert(b => (BuffEnhancedRefractorShield)b));
                }
            });

            int added = 0;
            buffs.ForEach(b =>
            {
                added += b.cooldownReduction;
            });

            // The result never falls below 1 or rises above the base. For base 5 and reductions 2
            // and 2, the result is 1.
            return Mathf.Clamp(cooldown - added, 1, cooldown);
        }
    }
}

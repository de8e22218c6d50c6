/*
 * Computes the scanner's effective cooldown. It sums cooldownReduction across every
 * BuffEnhancedScanner that the owner's skills grant through their owner-buff initializers, and
 * takes the sum off the base cooldown.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCooldownScanner : SkillBehaviourCooldown
    {

        public SkillBehaviourCooldownScanner()
        {
        }

        public override int GetCooldown()
        {
            ISkillable skillable = skill.GetSkillable();
            List<ISkill> skills = skillable.GetSkills().GetAllSkills().ToList();
            List<BuffEnhancedScanner> buffs = new List<BuffEnhancedScanner>();
            skills.ForEach(s =>
            {
                SkillBehaviourOwnerBuffableInitialize skillBehaviourOwnerBuffableInitialize = s.Get<SkillBehaviourOwnerBuffableInitialize>();
                if (skillBehaviourOwnerBuffableInitialize != null )
                {
                    // Skills without the initializer behaviour are skipped. Every matching buff
                    // listed is counted, including repeats.
                    buffs.AddRange(skillBehaviourOwnerBuffableInitialize.GetBuffs().Where(b => b is BuffEnhancedScanner)
                        .Convert(b => (BuffEnhancedScanner)b));
                }
            });

            int added = 0;
            buffs.ForEach(b =>
            {
                added += b.cooldownReduction;
            });

            // The result is clamped between 1 and the base. For base 2, any total reduction of 1
            // or more gives 1.
            return Mathf.Clamp(cooldown - added, 1, cooldown);
        }
    }
}

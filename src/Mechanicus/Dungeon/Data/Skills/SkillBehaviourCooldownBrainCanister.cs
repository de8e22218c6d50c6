/*
 * Computes the brain canister's effective cooldown. It sums cooldownReduction over every
 * BuffEnhancedBrainCanister that any of the owner's skills grants through its owner-buff
 * initializer, then subtracts the total from the base cooldown.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCooldownBrainCanister : SkillBehaviourCooldown
    {

        public SkillBehaviourCooldownBrainCanister()
        {
        }

        public override int GetCooldown()
        {
            ISkillable skillable = skill.GetSkillable();
            List<ISkill> skills = skillable.GetSkills().GetAllSkills().ToList();
            List<BuffEnhancedBrainCanister> buffs = new List<BuffEnhancedBrainCanister>();
            skills.ForEach(s =>
            {
                SkillBehaviourOwnerBuffableInitialize skillBehaviourOwnerBuffableInitialize = s.Get<SkillBehaviourOwnerBuffableInitialize>();
                if (skillBehaviourOwnerBuffableInitialize != null )
                {
                    // Skills without that behaviour are skipped. A buff listed by several skills
                    // counts once per listing.
                    buffs.AddRange(skillBehaviourOwnerBuffableInitialize.GetBuffs().Where(b => b is BuffEnhancedBrainCanister)
                        .Convert(b => (BuffEnhancedBrainCanister)b));
                }
            });

            int added = 0;
            buffs.ForEach(b =>
            {
                added += b.cooldownReduction;
            });

            // The result stays between 1 and the base. For base 4, reductions 1 and 2 give 1, and
            // a total of 5 gives -1, clamped to 1.
            return Mathf.Clamp(cooldown - added, 1, cooldown);
        }
    }
}

/*
 * Computes the sanctus canister's effective cooldown. It collects every
 * BuffEnhancedSanctusCanister granted by the owner-buff initializers of the owner's skills, sums
 * their cooldownReduction and subtracts that from the base cooldown.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCooldownSanctusCanister : SkillBehaviourCooldown
    {

        public SkillBehaviourCooldownSanctusCanister()
        {
        }

        public override int GetCooldown()
        {
            ISkillable skillable = skill.GetSkillable();
            List<ISkill> skills = skillable.GetSkills().GetAllSkills().ToList();
            List<BuffEnhancedSanctusCanister> buffs = new List<BuffEnhancedSanctusCanister>();
            skills.ForEach(s =>
            {
                SkillBehaviourOwnerBuffableInitialize skillBehaviourOwnerBuffableInitialize = s.Get<SkillBehaviourOwnerBuffableInitialize>();
                if (skillBehaviourOwnerBuffableInitialize != null )
                {
                    // Skills without the initializer behaviour add nothing. Each matching buff
                    // entry is counted, so repeated entries each reduce the cooldown.
                    buffs.AddRange(skillBehaviourOwnerBuffableInitialize.GetBuffs().Where(b => b is BuffEnhancedSanctusCanister)
                        .Convert(b => (BuffEnhancedSanctusCanister)b));
                }
            });

            int added = 0;
            buffs.ForEach(b =>
            {
                added += b.cooldownReduction;
            });

            // The result is bounded to the range from 1 to the base. For base 4 and a single
            // reduction of 2, the result is 2.
            return Mathf.Clamp(cooldown - added, 1, cooldown);
        }
    }
}

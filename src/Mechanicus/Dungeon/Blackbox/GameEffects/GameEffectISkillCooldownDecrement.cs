/*
 * Lowers a skill's cooldown by one per Apply but never below zero: 2 becomes 1, while 0 stays 0
 * because of the check.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectISkillCooldownDecrement : GameEffectItem<ISkill> {
        public GameEffectISkillCooldownDecrement(ISkill skill) : base(skill) { }

        public override void Apply() {
            if (item.GetData().cooldown > 0) {
                item.GetData().cooldown -= 1;
            }
        }
    }
}

/*
 * Clears a skill's cooldown by setting it straight to 0, whatever value it held.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectISkillCooldownReset : GameEffectItem<ISkill> {
        public GameEffectISkillCooldownReset(ISkill skill) : base(skill) { }

        public override void Apply() {
            item.GetData().cooldown = 0;
        }
    }
}

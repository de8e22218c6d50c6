/*
 * Writes the three use counters captured at construction into a skill's data, then starts the
 * cooldown when the skill has a cooldown behaviour and no use is left this turn.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectISkillUse : GameEffectItem<ISkill> {
        private float nbUse;
        private int nbUseInTurn;
        private int nbUseTotal;

        public GameEffectISkillUse(ISkill skill, float nbUse, int nbUseInTurn, int nbUseTotal) : base(skill) {
            this.nbUse = nbUse;
            this.nbUseInTurn = nbUseInTurn;
            this.nbUseTotal = nbUseTotal;
        }

        public override void Apply() {
            item.GetData().nbUseInTurn = nbUseInTurn;
            item.GetData().nbUseTotal = nbUseTotal;
            item.GetData().nbUse = nbUse;
            var cooldown = item.Get<SkillBehaviourCooldown>();
            // With uses still left this turn, or with no SkillBehaviourCooldown, the cooldown
            // keeps its current value; otherwise it is set from GetCooldown.
            if (cooldown != null && item.GetRemainingUseInTurn() <= 0) {
                item.GetData().cooldown = cooldown.GetCooldown();
            }
        }
    }
}

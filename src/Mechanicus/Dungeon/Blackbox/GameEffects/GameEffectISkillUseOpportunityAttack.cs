/*
 * Sets a skill's hasOpportunityAttack flag to true; the turn reset effect sets it back to false.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectISkillUseOpportunityAttack : GameEffectItem<ISkill> {
        public GameEffectISkillUseOpportunityAttack(ISkill skill) : base(skill) { }

        public override void Apply() {
            item.GetData().hasOpportunityAttack = true;
        }
    }
}

/*
 * Clears a skill's per-turn state: nbUseInTurn and nbUse go to 0 and hasOpportunityAttack to
 * false; nbUseTotal and cooldown are left untouched.
 */
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectISkillTurnReset : GameEffectItem<ISkill> {
        public GameEffectISkillTurnReset(ISkill skill) : base(skill) { }

        public override void Apply() {
            item.GetData().nbUseInTurn = 0;
            item.GetData().nbUse = 0;
            item.GetData().hasOpportunityAttack = false;
        }
    }
}

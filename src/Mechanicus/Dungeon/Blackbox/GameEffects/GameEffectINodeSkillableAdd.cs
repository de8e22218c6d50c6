/*
 * Adds the skill captured at construction to the collection returned by the skillable node's
 * GetSkills when applied; the remove effect is its counterpart.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeSkillableAdd : GameEffectINodeSkillable {
        private readonly ISkill skill;

        public GameEffectINodeSkillableAdd(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable) {
            this.skill = skill;
        }

        public override void Apply() {
            nodeSkillable.GetSkills().Add(skill);
        }
    }
}

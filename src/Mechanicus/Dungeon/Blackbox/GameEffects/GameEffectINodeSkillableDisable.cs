/*
 * Calls Disable on the skill collection from the skillable node's GetSkills, passing the skill
 * captured at construction; the enable effect calls Enable the same way.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeSkillableDisable : GameEffectINodeSkillable {
        private readonly ISkill skill;

        public GameEffectINodeSkillableDisable(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable) {
            this.skill = skill;
        }

        public override void Apply() {
            nodeSkillable.GetSkills().Disable(skill);
        }
    }
}

/*
 * Calls Enable on the skill collection from the skillable node's GetSkills, passing the skill
 * captured at construction; the disable effect mirrors it with Disable.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeSkillableEnable : GameEffectINodeSkillable {
        private readonly ISkill skill;

        public GameEffectINodeSkillableEnable(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable) {
            this.skill = skill;
        }

        public override void Apply() {
            nodeSkillable.GetSkills().Enable(skill);
        }
    }
}

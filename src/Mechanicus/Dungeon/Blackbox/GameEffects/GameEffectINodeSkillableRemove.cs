/*
 * Removes the captured skill from the collection the skillable node's GetSkills returns, the
 * reverse of the add effect; Apply fetches that collection at each call rather than storing it.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeSkillableRemove : GameEffectINodeSkillable {
        private readonly ISkill skill;

        public GameEffectINodeSkillableRemove(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable) {
            this.skill = skill;
        }

        public override void Apply() {
            nodeSkillable.GetSkills().Remove(skill);
        }
    }
}

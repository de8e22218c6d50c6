/*
 * Abstract base for effects on a skillable node: it keeps the node in a readonly field for
 * subclasses, and its own Apply does nothing.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public abstract class GameEffectINodeSkillable : GameEffect {
        protected readonly INodeSkillable nodeSkillable;

        protected GameEffectINodeSkillable(INodeSkillable nodeSkillable) {
            this.nodeSkillable = nodeSkillable;
        }
        
        public override void Apply() {}
    }
}

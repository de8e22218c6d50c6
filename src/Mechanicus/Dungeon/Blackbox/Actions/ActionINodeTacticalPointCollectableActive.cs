/*
 * Sets whether a tactical point collectable node is active by applying one effect with the stored
 * flag; nothing is queued on the timeline.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeTacticalPointCollectableActive : ActionItem<INodeTacticalPointCollectable>
    {
        /// <summary>
        /// The flag is handed to the effect unchanged, and the action does not compare it with the
        /// node's current state.
        /// </summary>
        private bool value;

        public ActionINodeTacticalPointCollectableActive(INodeTacticalPointCollectable nodeTacticalPointCollectable,
            bool value) : base(nodeTacticalPointCollectable)
        {
            this.value = value;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeTacticalPointCollectableActive(item, value));
        }

        public override void ManageSteps()
        {
        }
    }
}

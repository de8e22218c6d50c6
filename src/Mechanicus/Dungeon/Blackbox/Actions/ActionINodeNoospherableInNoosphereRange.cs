/*
 * Records whether a noospherable node is in noosphere range, and whether through the main range,
 * by applying one effect built from two constructor flags.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeNoospherableInNoosphereRange : ActionItem<INodeNoospherable>
    {
        /// <summary>
        /// Both flags are captured at construction and passed unchanged to the effect; this action
        /// does no range check itself.
        /// </summary>
        private bool inNoosphereRange;
        private bool mainRange;

        public ActionINodeNoospherableInNoosphereRange(INodeNoospherable nodeNoospherable, bool inNoosphereRange,
            bool mainRange) : base(nodeNoospherable)
        {
            this.inNoosphereRange = inNoosphereRange;
            this.mainRange = mainRange;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeNoospherableInNoosphereRange(item, inNoosphereRange, mainRange));
        }

        public override void ManageSteps()
        {
        }
    }
}

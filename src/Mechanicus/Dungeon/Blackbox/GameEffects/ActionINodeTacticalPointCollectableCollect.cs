/*
 * Applies one collect effect to a tactical point collectable node, with a count fixed at
 * construction, and appends no steps.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ScriptLocalization = I2.Loc.ScriptLocalization;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class ActionINodeTacticalPointCollectableCollect : ActionItem<INodeTacticalPointCollectable>
    {
        /// <summary>
        /// The count is passed to the effect unchanged; the action itself does not check for zero
        /// or negative values.
        /// </summary>
        private int nb;

        public ActionINodeTacticalPointCollectableCollect(INodeTacticalPointCollectable nodeTacticalPointCollectable,
            int nb) : base(nodeTacticalPointCollectable)
        {
            this.nb = nb;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeTacticalPointCollectableCollect(item, nb));
        }

        public override void ManageSteps()
        {
        }
    }
}

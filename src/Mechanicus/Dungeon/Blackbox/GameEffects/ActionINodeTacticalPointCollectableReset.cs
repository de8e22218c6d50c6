/*
 * Resets a tactical point collectable node by applying one reset game effect. As a plain
 * ActionItem rather than the archive-only base, it handles any collectable type and appends no
 * steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class ActionINodeTacticalPointCollectableReset : ActionItem<INodeTacticalPointCollectable>
    {
        public ActionINodeTacticalPointCollectableReset(INodeTacticalPointCollectable nodeTacticalPointCollectable) :
            base(nodeTacticalPointCollectable)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeTacticalPointCollectableReset(item));
        }

        public override void ManageSteps()
        {
        }
    }
}

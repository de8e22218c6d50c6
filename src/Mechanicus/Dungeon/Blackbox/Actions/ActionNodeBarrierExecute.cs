/*
 * Triggers a barrier node's auto-execution through one game effect; unlike the enable and disable
 * actions, it appends no step and queues nothing on the timeline.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierExecute : ActionItem<NodeBarrier>
    {
        public ActionNodeBarrierExecute(NodeBarrier nodeBarrier) : base(nodeBarrier)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierAutoExecute(item));
        }

        public override void ManageSteps()
        {
        }
    }
}

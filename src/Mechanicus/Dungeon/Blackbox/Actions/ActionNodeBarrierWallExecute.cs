/*
 * Triggers a barrier wall node's auto-execution through one game effect; no step is appended, so
 * this action queues nothing on the timeline.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierWallExecute : ActionItem<NodeBarrierWall>
    {
        public ActionNodeBarrierWallExecute(NodeBarrierWall nodeBarrier) : base(nodeBarrier)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierWallAutoExecute(item));
        }

        public override void ManageSteps()
        {
        }
    }
}

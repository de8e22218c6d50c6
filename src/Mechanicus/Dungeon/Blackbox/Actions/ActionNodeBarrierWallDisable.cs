/*
 * Disables a barrier wall node in two parts: one game effect updates its state, and one timeline
 * step plays the matching disable presentation for the same wall.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierWallDisable : ActionItem<NodeBarrierWall>
    {
        public ActionNodeBarrierWallDisable(NodeBarrierWall nodeBarrierWall) : base(nodeBarrierWall)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierWallDisable(item));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepNodeBarrierWallDisable(item));
        }
    }
}

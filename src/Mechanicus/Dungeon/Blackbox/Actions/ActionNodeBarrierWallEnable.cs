/*
 * Enables a barrier wall node in two parts: one game effect updates its state, and one timeline
 * step plays the matching enable presentation for the same wall.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierWallEnable : ActionItem<NodeBarrierWall>
    {
        public ActionNodeBarrierWallEnable(NodeBarrierWall nodeBarrierWall) : base(nodeBarrierWall)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierWallEnable(item));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepNodeBarrierWallEnable(item));
        }
    }
}

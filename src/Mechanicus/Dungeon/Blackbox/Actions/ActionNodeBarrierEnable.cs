/*
 * Enables a barrier node in two parts: the game effect changes its state, and a timeline step
 * plays the matching enable presentation on the same node.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierEnable : ActionItem<NodeBarrier>
    {
        public ActionNodeBarrierEnable(NodeBarrier nodeBarrier) : base(nodeBarrier)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierEnable(item));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepNodeBarrierEnable(item));
        }
    }
}

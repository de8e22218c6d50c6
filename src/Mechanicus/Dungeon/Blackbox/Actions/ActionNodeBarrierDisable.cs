/*
 * Disables a barrier node in two parts: the game effect changes its state, and a timeline step
 * plays the matching disable presentation on the same node.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeBarrierDisable : ActionItem<NodeBarrier>
    {
        public ActionNodeBarrierDisable(NodeBarrier nodeBarrier) : base(nodeBarrier)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeBarrierDisable(item));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepNodeBarrierDisable(item));
        }
    }
}

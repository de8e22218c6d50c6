/*
 * Puts a death-mark node into overwatch facing a target position. The effect receives the offset
 * from the node to the target, and the steps turn the node, trigger the overwatch animation and
 * wait 1.5 seconds.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDeathMarkOverwatchActive : ActionItem<NodeNecronDeathMark>
    {
        Vector3 targetPosition;

        public ActionNodeNecronDeathMarkOverwatchActive(NodeNecronDeathMark nodeDeathMark, Vector3 targetPosition) :
            base(nodeDeathMark)
        {
            this.targetPosition = targetPosition;
        }

        public override void ManageGameEffects()
        {
            // This passes a direction, not a point: e.g. a node at (2,0,3) and a target at (5,0,3)
            // give (3,0,0). The cast selects INode's Position.
            Apply(new GameEffectNodeNecronDeathMarkOverwatchActive(item, targetPosition - ((INode)item).Position));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepINodeLookAt(item, targetPosition, 360f, Ease.InSine));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Overwatch, true));
            AppendStep(new StepWait(1.5f));
        }
    }
}

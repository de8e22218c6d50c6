/*
 * Enables the model only for NodeTacticalPointNecronArchive nodes: the base class does the type
 * check and calls this overload, which queues a call to Model.Enable without applying any game
 * effect.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class ActionINodeTacticalPointCollectableEnable : ActionINodeTacticalPointCollectableItem
    {
        public ActionINodeTacticalPointCollectableEnable(INodeTacticalPointCollectable node) : base(node)
        {
        }

        public override void ManageGameEffects()
        {
        }

        protected override void ManageSteps(NodeTacticalPointNecronArchive node)
        {
            AppendStep(new StepCallMethod(node.Model.Enable));
        }
    }
}

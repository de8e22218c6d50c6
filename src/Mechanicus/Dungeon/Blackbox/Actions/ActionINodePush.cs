/*
 * Moves a node to a destination when it is pushed, keeping flying platforms and following
 * servoskulls consistent. ManageGameEffects detaches the node from any platform at its current
 * grid node, moves it, moves every servoskull whose Follow is this node to the same destination,
 * then attaches the node to any platform found afterward. ManageSteps then mirrors this visually.
 * It reads oldPlatform and newPlatform, which are set only in ManageGameEffects, so that method
 * must run first.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodePush : Blackbox.GameEffects.ActionItem<INode>
    {
        private readonly Vector3 destination;
        private readonly float speed;
        
        /// <summary>
        /// Captured in ManageGameEffects and read in ManageSteps; null means no platform at that
        /// point.
        /// </summary>
        private INodeContainer oldPlatform; private INodeContainer newPlatform;
        public ActionINodePush(INode node, Vector3 destination, float speed) : base(node)
        {
            this.destination = destination;
            this.speed = speed;
        }

        public override void ManageGameEffects()
        {
            // Looked up before the position change, so it is the platform under the node's
            // starting cell.
            oldPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);

            if (oldPlatform != null)
                Apply(new GameEffectINodeContainerRemove(oldPlatform, item.Get()));

            Apply(new GameEffectINodeChangePosition(item, destination));

            var nodes = SearchNodeServoskullFactory.GetAll();
            // A servoskull follows the node only if its Follow is this node's object; the check
            // compares against item.Get().
            foreach (var nodeServoskull in nodes)
            {
                if (nodeServoskull.data.Follow != item.Get())
                    continue;
                
                
                Apply(new GameEffectINodeChangePosition(nodeServoskull, destination));
            }
            
            // Queried only after the position effect has been applied.
            newPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);
            
            if (newPlatform != null)
                Apply(new GameEffectINodeContainerAdd(newPlatform, item.Get()));
        }

        public override void ManageSteps()
        {
            if (oldPlatform != null)
            {
                // Detaches the transform from the platform hierarchy before the move; a null
                // parent in Unity means the scene root.
                AppendStep(new StepTransformReparent(item.Get().transform, null, false));
            }
            
            // The path has a single point, so the node moves straight to the destination.
            AppendStep(new StepINodeMove(item, new List<Vector3>()
            {
                destination
            }, speed, false, 6f));

            if (newPlatform != null)
            {
                AppendStep(new StepTransformReparent(item.Get().transform, newPlatform.GetContainer(), false));
            }
        }
    }
}

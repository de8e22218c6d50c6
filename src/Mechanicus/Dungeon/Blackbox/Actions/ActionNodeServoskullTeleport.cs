/*
 * Moves a servoskull to a destination in game state. When teleport is true, it queues a teleport
 * step to the position of the controllable's grid node; otherwise no step is queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeServoskullTeleport : ActionItem<NodeServoskull>
    {
        private readonly Vector3 destination;
        private readonly bool teleport;

        /// <summary>
        /// Contructor of the <see cref="ActionNodeServoskullTeleport"/> class.
        /// </summary>
        /// <param name="node">Item</param>
        /// <param name="destination">Destination</param>
        public ActionNodeServoskullTeleport(NodeServoskull node, Vector3 destination, bool teleport) : base(node)
        {
            this.destination = destination;
            this.teleport = teleport;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeChangePosition(item, destination)); //also change grid node pos
        }

        public override void ManageSteps()
        {
            if (teleport)
            {
                // Requires item to implement INodeHacker, or the cast throws. The target is read
                // from its controllable's grid node, not from destination.
                AppendStep(new StepINodeTeleport(item, ((INodeHacker)item).GetINodeControllable().GridNode.Position));
            }
        }
    }
}

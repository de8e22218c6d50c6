/*
 * Condition that decides whether the AI may act with the owning node. Nodes that are not
 * controllable pass outright. Controllable ones must both be able to play and have their AI
 * activated, checked in that order.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Character")]
    public class CanPlayINodeControllable : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            INodeControllable inodeControllable = nodeSkillable as INodeControllable;
            if (inodeControllable == null)
            {
                // A node that is not an INodeControllable has no play constraints to test, so it
                // succeeds.
                return TaskStatus.Success;
            }

            if (!SearchINodeControllableConstraints.CanPlay(inodeControllable))
            {
                return TaskStatus.Failure;
            }

            if (!SearchINodeControllableConstraints.AiActivated(inodeControllable))
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
}

/*
 * Moves a skillable node to one destination while keeping its flying-platform membership and any
 * servoskulls that follow it in step. ManageGameEffects changes the model: it leaves the platform
 * under the start node, moves the item and its followers, then joins whatever platform is found
 * afterwards, storing both platforms in fields. ManageSteps reads those fields to build the
 * visible sequence, so it must run after ManageGameEffects. The factory picks a
 * servoskull-specific move or the default one from the node's runtime type.
 */
using System.Collections.Generic;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions {

    public abstract class ActionINodeSkillableMove : ActionItem<INodeSkillable>
    {
        protected Vector3 destination;
        protected float speed;

        /// <summary>
        /// ManageGameEffects sets these and ManageSteps reads them. Null means there is no platform
        /// at that end of the move.
        /// </summary>
        INodeContainer oldPlatform;
        INodeContainer newPlatform;

        protected ActionINodeSkillableMove(INodeSkillable nodeSkillable, Vector3 destination, float speed) : base(nodeSkillable)
        {
           
            this.destination = destination;    
            this.speed = speed;
            
        }

        public override void ManageGameEffects()
        {
            oldPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);

            if (oldPlatform != null)
            {
                Apply(new GameEffectINodeContainerRemove(oldPlatform, item.Get()));
            }

            Apply(new GameEffectINodeChangePosition(item, destination));

            // Servoskulls whose Follow is this node are moved to the same destination point, so a
            // follower ends where the mover ends.
            foreach (NodeServoskull nodeServoskull in SearchNodeServoskullFactory.GetAll())
            {
                if (nodeServoskull.data.Follow != item.Get()) continue;
                Apply(new GameEffectINodeChangePosition(nodeServoskull, destination));
            }
            
            // This lookup runs again after the position effects. It gives the platform ManageSteps
            // reparents to, which may be the same as oldPlatform.
            newPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);

            if (newPlatform != null)
            {
                Apply(new GameEffectINodeContainerAdd(newPlatform, item.Get()));
            }
        }

        public override void ManageSteps()
        {
            // Unparenting first lets the move run free of the old platform's transform. The last
            // step then attaches the node to the new platform's container.
            if(oldPlatform != null) {
                AppendStep(new StepTransformReparent(item.Get().transform, null));
            }
            
            AppendStep(new StepINodeMove(item, new List<Vector3>() { destination }, speed));

            if (newPlatform != null) {
                AppendStep(new StepTransformReparent(item.Get().transform, newPlatform.GetContainer()));
            }
        }
    }

    public class ActionINodeSkillableMoveDefault : ActionINodeSkillableMove
    {
        public ActionINodeSkillableMoveDefault(INodeSkillable nodeSkillable, Vector3 destination, float speed) : base(nodeSkillable, destination, speed) { }
    }

    public class ActionINodeSkillableMoveFactory : ActionItem<INodeSkillable>, IActionFactory<ActionINodeSkillableMove>
    {
        private Vector3 destination;
        private float speed;

        public ActionINodeSkillableMoveFactory(INodeSkillable nodeSkillable, Vector3 destination, float speed) : base(nodeSkillable)
        {
            this.destination = destination;
            this.speed = speed;
        }

        public override void ManageGameEffects(){ }

        public override void ManageSteps() { }

        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeSkillableMove>).GetAction();
        }

        ActionINodeSkillableMove IActionFactory<ActionINodeSkillableMove>.GetAction()
        {
            // Only servoskulls get a dedicated move. Every other node type gets the default, which
            // adds nothing to the base behaviour.
            NodeServoskull snodeServoskull = item as NodeServoskull;
            if (snodeServoskull != null) return new ActionNodeServoskullMove(snodeServoskull, destination, speed);          

            return new ActionINodeSkillableMoveDefault(item, destination, speed);
        }
    }
}

/*
 * Pushes a destroyable node away from the node that hit it and plays the hit around the move.
 * Execute stops early unless the node can be pushed, is movable and the push value is positive. It
 * then finds the closest pair of cells between pusher and target, queues the hurt start, runs the
 * optional hit callback and the overridable Hurt step, and queues push actions along the path from
 * GetPath. It ends by queueing the hurt end, running damage with the dialog flags, refreshing
 * state and firing area triggers at the landing cell.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskINodePushBack : TaskItem<INodeDestroyable>, ITaskInstant
	{
		protected readonly INode nodePusher;
		protected IHitInfo hitInfo;
		protected readonly float pushBackValue;
		protected readonly NodeConfig.EVENT eventNameHitStart;
		/// <summary>
		/// Optional coroutine given the hit target and the step layer parameter; null skips it.
		/// </summary>
		protected System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback;
        private readonly ISkill skill;
        /// <summary>
        /// Last cell of the push path; it is set only when a non-empty path is found, and area
        /// triggers fire only when it is set.
        /// </summary>
        protected GridNode destination;
        private bool disableDialog = false;
        private bool disableDialogDamage = false;

        protected TaskINodePushBack(INodeDestroyable node, INode nodePusher, IHitInfo hitInfo, float pushBackValue, NodeConfig.EVENT eventNameHitStart, System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback, ISkill skill) : base(node)
        {
            this.nodePusher = nodePusher;
            this.hitInfo = hitInfo;
            this.pushBackValue = pushBackValue;
            this.eventNameHitStart = eventNameHitStart;
            this.hitCallback = hitCallback;
            this.skill = skill;
        }

        /// <summary>
        /// Returns this so the flag can be chained after construction, as the factory does.
        /// </summary>
        public TaskINodePushBack SetDisableDialog(bool value)
        {
            disableDialog = value;
            return this;
        }

        public TaskINodePushBack SetDisableDialogDamage(bool value)
        {
            disableDialogDamage = value;
            return this;
        }

        public override System.Collections.IEnumerator Execute()
        {
            if (!item.CanBePushedBack())
            {
                yield break;
            }

            INodeMovable nodeMovable = item as INodeMovable;
            if (nodeMovable == null)
            {
                yield break;
            }
            if (pushBackValue <= 0f)
            {
                yield break;
            }
            
            GridNode pusherGridNode = nodePusher.GridNode;
            GridNode itemGridNode = item.GridNode;
            // For multi-cell nodes, picks the pusher cell and target cell nearest each other; with
            // strict < the first pair found wins ties, and that pair sets the push direction.
            float distance = float.MaxValue;
            foreach (GridNode nodeNodePusher in nodePusher.GetGridNodes())
            {
                foreach (GridNode nodeItem in ((INode) item).GetGridNodes())
                {
                    float currentDistance = Vector3.Distance(nodeNodePusher.Position, nodeItem.Position);
                    if (currentDistance < distance)
                    {
                        distance = currentDistance;
                        pusherGridNode = nodeNodePusher;
                        itemGridNode = nodeItem;
                    }
                }
            }

            // The hit plays before the move: init, begin, callback, then Hurt, all queued before
            // any push action.
            AddAction(new ActionINodeDestroyableHurtInit(hitInfo.GetInfo().GetTarget(), hitInfo));
            AddAction(new ActionINodeDestroyableHurtBegin(hitInfo.GetInfo().GetTarget(), hitInfo, eventNameHitStart));

            if (hitCallback != null)
            {
                yield return hitCallback(hitInfo.GetInfo().GetTarget(), GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            }
            
            yield return Hurt();

            // The direction runs from the chosen pusher cell toward the chosen target cell, so the
            // target is driven away from the pusher.
            IGridNodeDirection direction = BattleManager.GridManager.GetGrid(nodeMovable.GetGrid()).config.GetDirection(pusherGridNode.Position, itemGridNode.Position);
            List<GridNode> path = GetPath(item, direction, pushBackValue);
            
            if (path != null && path.Count > 0)
            {
                destination = path.Last();
				                
                // The vector path is built from the current and destination positions; any step
                // equal to its first point is skipped, so no push to the starting spot is queued.
                GridPath gridPath = new GridPath(new[] { item.Position, destination.Position });
				AddAction(new ActionINodePushBegan(item, nodePusher));
				foreach (Vector3 step in gridPath.GetVectorPath())
				{
					if (step == gridPath.GetVectorPath().First())
					{
						continue;
					}
					AddAction(new ActionINodePush(item, step, 8f));
					// State is refreshed after each queued push step.
					yield return Execute(new TaskNodeRefreshState(item.Get(), true, false));
				}
				AddAction(new ActionINodePushEnded(item));
            }
            
            AddAction(new ActionINodeDestroyableHurtEnd(hitInfo.GetInfo().GetTarget(), item, NodeConfig.EVENT.None, NodeConfig.TRIGGER.Pushback_End));
            // Damage comes after the move and the hurt end, carrying both dialog flags.
            yield return Execute(new TaskINodeDestroyableDamage(hitInfo.GetInfo().GetTarget(), hitInfo, skill).SetDisableDialog(disableDialog).SetDisableDialogDamage(disableDialogDamage));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));

            INodeSkillable nodeSkillable = item as INodeSkillable;
            
            // Area triggers at the landing cell fire only when a push happened and the node can
            // hold skills.
            if (destination != null && nodeSkillable != null)
            {
                foreach (IAreaTrigger areaTrigger in SearchIAreaTriggerFactory.GetAreaTriggers(destination, item, item.GetPlayer()))
                {
                    yield return Execute(new TaskIAreaTriggerTrigger(areaTrigger, nodeSkillable));
                }
            }
        }
        
        protected virtual System.Collections.IEnumerator Hurt()
        {
            AddAction(new ActionINodeDestroyableHurt(hitInfo.GetInfo().GetTarget(), SearchINodeDestroyableConstraints.Dead(hitInfo.GetInfo().GetTarget()) ? NodeConfig.TRIGGER.Pushback_Death : NodeConfig.TRIGGER.Pushback, hitInfo));
            yield break;
        }

        /// <summary>
        /// Walks from the node's cell in the given direction and returns the cells to cross. It
        /// returns null when the value is not positive or the very first step is blocked. A step
        /// stops the walk when the next cell is missing or not walkable, or when any cell the node
        /// would cover there, other than the ones it already covers, is missing or not walkable.
        /// </summary>
        public static List<GridNode> GetPath(INodePlayer item, IGridNodeDirection direction, float pushBackValue)
		{
			List<GridNode> path = new List<GridNode>();
			GridNode to = item.GridNode;
            if (pushBackValue <= 0f)
            {
                return null;
            }
			
			to = item.GridNode;
			List<GridNode> stepSpecial = new List<GridNode>();
			// The bound is a float, so a fractional value rounds up: 2.5 allows steps 0, 1 and 2.
			for (int tile = 0; tile < pushBackValue; tile++)
			{
                GridNode node = to.GetNode(direction);
			    if (node == null || !node.Walkable)
			    {
			        break;
			    }
                //controle des nodes directionnelle
                bool foundWalkable = true;
                foreach (GridNode nodeNode in ((INode) item).GetGridNodes(node))
                {
                    // Cells the node already covers are skipped, so a multi-cell node is not
                    // blocked by its own footprint.
                    if (((INode) item).GetGridNodes().Contains(nodeNode))
                    {
                        continue;
                    }
                    if (nodeNode == null || !nodeNode.Walkable)
                    {
                        foundWalkable = false;
                        break;
                    }
                }
                if (!foundWalkable)
                {
                    break;
                }

				// Cells the node can cross but not stop on are held back and added only when a
				// later stoppable cell is reached, so the path ends on a stoppable cell. Example:
				// X stoppable, Y not, Z stoppable gives [X,Y,Z]; if Z is blocked, the result is
				// [X].
				if (!SearchNodeConstraints.CanGoOnGridNode(item, node))
				{
					//on l'ajoute temporairement dans un tableau
					stepSpecial.Add(node);
					to = node;
				}
				else
				{
					//on met juste le point ou il est arretÃ©
					foreach (GridNode current in stepSpecial)
					{
						path.Add(current);
					}
					stepSpecial.Clear();
					to = node;
					path.Add(to);
				}
			}
			
			// to still equals the start only when the first step was blocked; if only unstoppable
			// cells were crossed, to has moved and an empty list is returned instead.
			if (item.GridNode == to)
			{
				return null;
			}
			
			return path;
		}
	}
}

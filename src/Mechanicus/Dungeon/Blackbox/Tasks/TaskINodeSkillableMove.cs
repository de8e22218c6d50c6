/*
 * Moves a skillable node along a grid path as a coroutine, pausing at cells where area triggers
 * fire and possibly stopping early. Execute first builds a map from path cells to triggers, unless
 * triggers are turned off. The map holds collect triggers when the mover is a controllable hacker
 * that IsTechpriest, opportunity attacks when it is controllable and destroyable, and whatever
 * SearchIAreaTriggerFactory returns; a trigger already mapped to an earlier cell is dropped. Move
 * then walks the vector path one destination at a time, queuing one move action per step, running
 * CheckTriggers at mapped cells and testing CanMove afterwards. The isMoving flag pairs each
 * move-began action with a single move-ended action, and the static OnMove event reports the
 * distance moved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Task move.
    /// </summary>
    public class TaskINodeSkillableMove : TaskItem<INodeSkillable>
    {
        /// <summary>
        /// On move.
        /// </summary>
        public static event Action<INodeSkillable, float> OnMove;

        private ISkill skillMove;
        private GridPath path;
        /// <summary>
        /// The item cast to INodeMovable in the constructor; Move and CanMove dereference it, so
        /// the mover is expected to implement that interface.
        /// </summary>
        private INodeMovable nodeMovable;

        /// <summary>
        /// When true, Execute builds no trigger map and Move never calls CheckTriggers;
        /// SetDoNotWaitEnd(true) also sets it.
        /// </summary>
        private bool doNotActiveTriggers;
        /// <summary>
        /// When true, EndMove and StopMoveDead finish without waiting for the timeline to empty.
        /// </summary>
        private bool doNotWaitEnd;
        private bool cameraFollowNode;
        /// <summary>
        /// Distance reported through OnMove: the full path distance at the start of Move, replaced
        /// by a partial sum when CanMove stops the move or the mover dies.
        /// </summary>
        private float nbMeterMoved;
        /// <summary>
        /// Passed to item.CanDoMoveAction in CanMove.
        /// </summary>
        private bool isFreeMove;

        /// <summary>
        /// Optional per-cell callback receiving the horizontal distance between consecutive cells.
        /// </summary>
        private Action<float> onMove;
        /// <summary>
        /// Set by CheckTriggers when a trigger asks to stop or the mover dies; Move then ends at
        /// once, without EndMove.
        /// </summary>
        private bool stopMove;
        /// <summary>
        /// Guards StartActionMove and StopActionMoving so began and ended actions always alternate.
        /// </summary>
        private bool isMoving;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TaskINodeSkillableMove"/> class.
        /// </summary>
        /// <param name="nodeSkillable">Node skillable.</param>
        /// <param name="skillMove">Skill move.</param>
        /// <param name="path">Path.</param>
        /// <param name="onMove">On move.</param>
        public TaskINodeSkillableMove(INodeSkillable nodeSkillable, ISkill skillMove, GridPath path, Action<float> onMove = null) : base(nodeSkillable)
        {
            this.skillMove = skillMove;
            this.path = path;
            nodeMovable = nodeSkillable as INodeMovable;
            this.onMove = onMove;

            // Defaults: triggers are active, the camera follows, the move is not free, and
            // doNotWaitEnd keeps its default of false.
            doNotActiveTriggers = false;
            cameraFollowNode = true;
            nbMeterMoved = 0f;
            isFreeMove = false;
        }

        /// <summary>
        /// Sets the free move.
        /// </summary>
        /// <returns>The free move.</returns>
        /// <param name="value">If set to <c>true</c> value.</param>
        public TaskINodeSkillableMove SetFreeMove(bool value)
        {
            isFreeMove = value;
            return this;
        }

        /// <summary>
        /// Sets the do not active trigger.
        /// </summary>
        /// <returns>The do not active trigger.</returns>
        /// <param name="value">If set to <c>true</c> value.</param>
        public TaskINodeSkillableMove SetDoNotActiveTrigger(bool value)
        {
            doNotActiveTriggers = value;
            return this;
        }

        /// <summary>
        /// Sets the camera follow.
        /// </summary>
        /// <returns>The camera follow.</returns>
        /// <param name="value">If set to <c>true</c> value.</param>
        public TaskINodeSkillableMove SetCameraFollow(bool value)
        {
            cameraFollowNode = value;
            return this;
        }

        /// <summary>
        /// Sets the do not wait end.
        /// </summary>
        /// <returns>The do not wait end.</returns>
        /// <param name="value">If set to <c>true</c> value.</param>
        public TaskINodeSkillableMove SetDoNotWaitEnd(bool value)
        {
            doNotWaitEnd = value;
            // The OR means passing true also disables triggers, while passing false leaves
            // doNotActiveTriggers unchanged.
            doNotActiveTriggers |= value;
            return this;
        }

        /// <summary>
        /// Execute this instance.
        /// </summary>
        public override IEnumerator Execute()
        {
            // Hides cursor, path line and mouse info before any movement is queued.
            HideHUD();

            // Stays empty when triggers are off, so Move finds no triggers at any cell.
            var areaTriggers = new Dictionary<GridNode, IEnumerable<IAreaTrigger>>();
            if (doNotActiveTriggers)
            {
                yield return Move(path, areaTriggers);
                yield break;
            }

            var nodeControllable = item as INodeControllable;
            var nodeDestroyable = item as INodeDestroyable;
            var nodeHacker = item as INodeHacker;

            var opportunityInfos = new Dictionary<GridNode, List<INodeControllable>>();
            if (nodeControllable != null && nodeDestroyable != null)
            {
                // Opportunity attacks are only gathered for a mover that can be both controlled
                // and destroyed.
                opportunityInfos = SearchINodeControllableFactory.GetOpportunityGridNodesWithAttackers(nodeControllable, path);
            }

            var collectableInfos = new Dictionary<GridNode, List<INodeTacticalPointCollectable>>();
            // Collectables are only gathered for a controllable hacker whose IsTechpriest returns
            // true.
            if (nodeControllable != null && nodeHacker != null && nodeHacker.IsTechpriest())
            {
                collectableInfos = SearchINodeControllableFactory.GetGridNodesWithCollectables(nodeControllable, path);
            }

            // A cell that appears twice in the path keeps the list built on its first visit.
            foreach (GridNode gridNode in path.GetPath())
            {
                if (areaTriggers.ContainsKey(gridNode))
                {
                    continue;
                }

                var list = new List<IAreaTrigger>();

                if (nodeControllable != null && nodeHacker != null && collectableInfos.ContainsKey(gridNode))
                {
                    foreach (INodeTacticalPointCollectable nodeCollectable in collectableInfos[gridNode])
                    {
                        var areaCollectTrigger = new AreaCollectTrigger(nodeHacker, nodeCollectable, gridNode);
                        list.Add(areaCollectTrigger);
                    }
                }

                if (nodeControllable != null && nodeDestroyable != null && opportunityInfos.ContainsKey(gridNode))
                {
                    foreach (INodeControllable attacker in opportunityInfos[gridNode])
                    {
                        var areaOpportunityTrigger = new AreaOpportunityTrigger(attacker, nodeDestroyable, gridNode);
                        list.Add(areaOpportunityTrigger);
                    }
                }

                // Generic area triggers for this cell, searched for the item and its owning
                // player.
                list.AddRange(SearchIAreaTriggerFactory.GetAreaTriggers(gridNode, item, item.GetPlayer()));

                // Walks backwards so RemoveAt does not shift indices still to be checked. A
                // trigger already listed for an earlier cell is dropped, so it fires only at the
                // first cell where it was found. For example, if trigger T is found for cells B
                // and then C, it stays with B and is removed from C's list.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    bool exist = false;
                    foreach (IEnumerable<IAreaTrigger> listTriggers in areaTriggers.Values)
                    {
                        if (listTriggers.Contains(list[i]))
                        {
                            exist = true;
                            break;
                        }
                    }

                    if (exist)
                    {
                        list.RemoveAt(i);
                    }
                }

                // Cells left with no triggers are not stored, so a lookup miss in Move means
                // nothing to check.
                if (list.Count == 0)
                {
                    continue;
                }

                areaTriggers.Add(gridNode, list);
            }

            yield return Move(path, areaTriggers);
        }

        private IEnumerator Move(GridPath gridPath, [NotNull] Dictionary<GridNode, IEnumerable<IAreaTrigger>> areaTriggers)
        {
            // Assumes the whole path is walked; CalculateNbMeterMoved overwrites this if the move
            // stops early.
            nbMeterMoved = gridPath.GetDistance();

            // Emits no move-began action when the mover already stands on the last path cell.
            StartActionMove();

            // Several vector points may fall in the same cell; GetNode maps each point back to its
            // grid cell.
            List<Vector3> pathDestinations = gridPath.GetVectorPath();
            var triggerCheckOnGridNodes = new HashSet<GridNode>();
            // Starting from the item's own cell makes the first onMove distance measure from where
            // the mover stands.
            GridNode oldGridNode = item.GridNode;

            for (int i = 0; i < pathDestinations.Count; i++)
            {
                Vector3 destination = pathDestinations[i];
                GridNode currentGridNode = BattleManager.GridManager.GetGrid(nodeMovable.GetGrid()).GetNode(pathDestinations[i]);

                IEnumerable<IAreaTrigger> triggers;
                // Once a triggered cell has been handled, later vector points inside that same
                // cell are skipped entirely.
                if (triggerCheckOnGridNodes.Contains(currentGridNode))
                {
                    continue;
                }

                areaTriggers.TryGetValue(currentGridNode, out triggers);
                if (triggers != null)
                {
                    // Sends the mover to the cell's Position instead of the vector point, so it
                    // stands on the cell centre when its triggers run.
                    destination = currentGridNode.Position;
                    triggerCheckOnGridNodes.Add(currentGridNode);
                }

                // Reported only when the cell changes, with heights zeroed. For example, cells at
                // (0,2,0) and (3,0,4) give a distance of 5.
                if (onMove != null && oldGridNode != currentGridNode)
                {
                    Vector3 posNodeA = oldGridNode.Position;
                    posNodeA.y = 0f;

                    Vector3 posNodeB = currentGridNode.Position;
                    posNodeB.y = 0f;

                    onMove.Invoke(Vector3.Distance(posNodeA, posNodeB));
                }

                oldGridNode = currentGridNode;

                if (cameraFollowNode)
                {
                    // The camera-follow step is appended before each move action, tracking the
                    // item's transform.
                    AppendStep(new StepCameraFollow(BattleManager.engine3D.containerCamera, () => item.Get().transform.position));
                }

                // One move action per destination at the item's movement speed, followed by a
                // state refresh.
                AddAction(new ActionINodeSkillableMoveFactory(item, destination, item.GetAttributes().GetValue<AttributeMovementSpeed>()));
                yield return Execute(new TaskNodeRefreshState(item.Get()));

                if (!doNotActiveTriggers)
                {
                    // Receives null when the cell has no triggers, in which case CheckTriggers
                    // returns immediately.
                    yield return CheckTriggers(gridPath, currentGridNode, triggers, areaTriggers);
                }

                // CheckTriggers has already emitted the move-ended action, so this path only
                // refreshes state; EndMove and its OnMove call are skipped.
                if (stopMove)
                {
                    yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));
                    yield break;
                }

                // Checked after each step: if the mover can no longer move or the path ahead is
                // blocked, the distance is cut to the current cell and the normal ending runs.
                if (!CanMove(gridPath, currentGridNode))
                {
                    CalculateNbMeterMoved(gridPath, currentGridNode);
                    break;
                }
            }

            // Closes the move-began action before the end sequence.
            StopActionMoving();

            yield return EndMove();
        }

        private IEnumerator CheckTriggers(GridPath gridPath, GridNode currentGridNode, IEnumerable<IAreaTrigger> triggers, Dictionary<GridNode, IEnumerable<IAreaTrigger>> areaTriggers)
        {
            if (triggers == null)
            {
                yield break;
            }

            // A first pass looks for any trigger with work to do; if none has any, movement
            // continues without interruption and the cell stays in the map.
            var hasSomethingToTrigger = false;
            foreach (IAreaTrigger areaTrigger in triggers)
            {
                if (SearchIAreaTriggerConstraints.HasSomethingToTrigger(areaTrigger))
                {
                    hasSomethingToTrigger = true;
                    break;
                }
            }

            if (!hasSomethingToTrigger)
            {
                yield break;
            }

            var dead = false;
            // Clears any earlier stop request and emits move-ended so the mover is idle while its
            // triggers play.
            stopMove = false;
            StopActionMoving();
            foreach (IAreaTrigger areaTrigger in triggers)
            {
                if (!SearchIAreaTriggerConstraints.HasSomethingToTrigger(areaTrigger))
                {
                    continue;
                }

                // Waiting for the timeline to empty before and after each trigger makes each
                // trigger's effects play out in turn.
                yield return WaitUntilTimelineEmpty.Default;

                yield return Execute(new TaskIAreaTriggerTrigger(areaTrigger, item));
                yield return WaitUntilTimelineEmpty.Default;

                // After a death the remaining triggers on this cell are skipped.
                if (SearchAllConstraints.Dead(item))
                {
                    dead = true;
                    break;
                }

                // A trigger that asks to stop ends the move, but later triggers on the same cell
                // still run.
                if (areaTrigger.StopMove())
                {
                    stopMove = true;
                }
            }

            // Movement resumes with a new move-began action only if no trigger stopped it and the
            // mover survived.
            if (!dead && !stopMove)
            {
                StartActionMove();
            }

            // Removes the handled cell so its triggers are not run again.
            areaTriggers.Remove(currentGridNode);
            if (dead)
            {
                yield return StopMoveDead(gridPath, currentGridNode);
                // Makes Move end at once after the death sequence.
                stopMove = true;
            }
        }

        private void StartActionMove()
        {
            if (isMoving)
            {
                return;
            }

            // Uses the path field, which is the same path the constructor received.
            if (item.GridNode == path.GetLast())
            {
                return;
            }

            AddAction(new ActionINodeSkillableMoveBeganFactory(item));
            isMoving = true;
        }

        private void StopActionMoving()
        {
            if (!isMoving)
            {
                return;
            }

            AddAction(new ActionINodeSkillableMoveEndedFactory(item));
            isMoving = false;
        }

        private IEnumerator StopMoveDead(GridPath gridPath, GridNode currentGridNode)
        {
            // Cuts the reported distance at the cell where the mover died, then raises OnMove with
            // it.
            CalculateNbMeterMoved(gridPath, currentGridNode);

            if (OnMove != null)
            {
                OnMove.Invoke(item, nbMeterMoved);
            }

            HideHUD();
            if (!doNotWaitEnd)
            {
                yield return WaitUntilTimelineEmpty.Default;
            }
        }

        private IEnumerator EndMove()
        {
            if (OnMove != null)
            {
                OnMove.Invoke(item, nbMeterMoved);
            }

            // Refreshes the node's state and turns units toward their closest enemies before
            // hiding the HUD.
            yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));
            yield return Execute(new TaskUnitsLookAtClosestEnemies());
            HideHUD();

            if (!doNotWaitEnd)
            {
                yield return WaitUntilTimelineEmpty.Default;
            }
        }

        private void CalculateNbMeterMoved(GridPath gridPath, GridNode currentGridNode)
        {
            // Sums the 3D distances between consecutive path cells up to and including the segment
            // that reaches currentGridNode; unlike onMove, height differences count. For example,
            // with path A, B, C where A–B is 2 and B–C is 3, current cell B gives 2. If
            // currentGridNode is not found after the first cell, the result is the full path
            // length.
            nbMeterMoved = 0f;
            for (var i = 0; i < gridPath.GetPath().Count - 1; i++)
            {
                GridNode gridNodeA = gridPath.GetPath()[i];
                GridNode gridNodeB = gridPath.GetPath()[i + 1];

                nbMeterMoved += Vector3.Distance(gridNodeA.Position, gridNodeB.Position);

                if (gridNodeB == currentGridNode)
                {
                    break;
                }
            }
        }

        private bool CanMove(GridPath gridPath, GridNode currentGridNode)
        {
            // The item must still be able to take a move action, with free moves taken into
            // account.
            if (!item.CanDoMoveAction(isFreeMove))
            {
                return false;
            }

            List<GridNode> path = gridPath.GetPath();
            // Scans the cells still ahead, from the last one back to the current cell, without
            // checking the current cell itself.
            for (int i = path.Count - 1; i >= 0; i--)
            {
                if (path[i] == currentGridNode)
                {
                    break;
                }

                // Checks every grid node the mover would occupy at that cell: a null node fails,
                // nodes it occupies now are allowed, and any other unwalkable node fails.
                for (int j = nodeMovable.GetGridNodes(path[i]).Count() - 1; j >= 0; --j)
                {
                    GridNode gridNode = nodeMovable.GetGridNodes(path[i]).ElementAt(j);
                    if (gridNode == null)
                    {
                        return false;
                    }

                    if (nodeMovable.Get().data.GetGridNodes().Contains(gridNode))
                    {
                        continue;
                    }

                    if (!gridNode.Walkable)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void HideHUD()
        {
            // Hides the cursor, the item's path line and the mouse info panel.
            AppendStep(new StepHUDCursorHide());
            AppendStep(new StepHUDLineHide(item));
            AppendStep(new StepUIMouseInfoHide());
        }
    }
}

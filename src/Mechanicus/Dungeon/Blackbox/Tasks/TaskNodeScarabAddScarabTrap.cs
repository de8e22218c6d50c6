/*
 * Moves a scarab node onto a trap's cell if needed, then releases scarabs from the trap, never
 * going above four in total. Execute first queues movement actions through StartMove and clamps
 * the requested number. It then opens the trap and, for each scarab, instantiates a model,
 * registers it, and queues its exit, sound, awake animation and reparent on a character layer
 * chosen by its index. After waiting on the last layer, it resets max life and closes the trap.
 * The start and end fields are shared with the move helpers and stay null when the node and the
 * trap already share a cell, which turns the move into a no-op.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using GridNode = ZenveVik.PathFinding.GridNode;
using Pathfinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Utils;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeScarabAddScarabTrap : TaskItem<NodeScarabs>
    {
        /// <summary>
        /// Requested scarab count, later clamped to the free slots.
        /// </summary>
        private int number;
        private NodeScarabsTrap trap;
        /// <summary>
        /// Path endpoints, set only when the scarab node must travel to the trap.
        /// </summary>
        private GridNode start;
        private GridNode end;

        public TaskNodeScarabAddScarabTrap(NodeScarabs scarab, NodeScarabsTrap trap, int number) : base(scarab)
        {
            this.number = number;
            this.trap = trap;
        }

        public override IEnumerator Execute()
        {
            INode stepScarab = item;
            INode stepTrap = trap;

            if (stepScarab.GridNode != stepTrap.GridNode)
            {
                // If the node cannot move, the whole task ends and no scarab is released.
                if (!SearchINodeSkillableConstraints.CanMove(item))
                    yield break;

                start = stepScarab.GridNode;
                end = stepTrap.GridNode;
            }
            // This also runs when both share a cell; StartMove then returns at once because start
            // and end are still null.
            yield return StartMove();
            // Example: with one scarab present and number 5, the upper bound is 3, so three are
            // released. With four present the bound is 0, and the task ends before the trap opens.
            number = Mathf.Clamp(number, 0, 4 - item.GetScarabsCount());
            if (number == 0)
                yield break;

            AppendStep(new StepINodeAnimateStateFactory(trap, NodeConfig.TRIGGER.Open, false));
            AppendStep(new StepWait(1f));

            // Declared outside the loop because the final StepWaitLayer needs the layer of the
            // last released scarab.
            var layer = TimelineConfig.GetCharacterLayer(0);
            for (int i = 0; i < number; i++)
            {
                // Var
                layer = TimelineConfig.GetCharacterLayer(i);
                // Each scarab's steps on its layer first wait for the last step on this task's
                // step layer.
                AppendStep(new StepWaitLastStepLayer(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER)), layer);
                // Count is read now; it already includes the earlier models of this loop, since
                // AddAction applies their effects at once.
                var totalScarabs = item.GetScarabsCount();
                var scarabModel = GameObject.Instantiate(item.prefabScarab, stepScarab.GetPivot());
                // The model starts half a unit below the pivot, inside the trap, before
                // StepNodeScarabsExitTrap carries it to its slot.
                scarabModel.transform.localPosition = 0.5f * Vector3.down;
                scarabModel.transform.localRotation = Quaternion.Euler(0, 0, 0);
                scarabModel.gameObject.SetActive(true);

                // Step
                AppendStep(new StepWaitFrame(), layer);
                AddAction(new ActionNodeScarabAddModel(item, scarabModel));
                AppendStep(new StepWaitFrame(), layer);
                // Exits are staggered by 0.5 s per index, so the third scarab (i = 2) starts after
                // 1 s.
                AppendStep(new StepNodeScarabsExitTrap(item, scarabModel, item.GetPosition(totalScarabs).position.localPosition, i * 0.5f),  layer);
                // The sound is appended without a layer and delayed by 0.25 + 0.4·i seconds: 0.25
                // s for the first scarab, 0.65 s for the second.
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/SCARABS/M_Anim_Scarabs_Sortie_testDebug", trap.gameObject).SetDelay(0.25f + i * 0.4f));
                AppendStep(new StepNodeScarabsAnimateState(item, NodeConfig.TRIGGER.Awake_End, true, scarabModel), layer);
                AppendStep(new StepTransformReparent(scarabModel.transform, item.GetPosition(totalScarabs).position), layer);
            }

            // Max life is reset only after the last scarab's layer has finished, so the life
            // reflects every added model.
            AppendStep(new StepWaitLayer(layer));
            AddAction(new ActionNodeScarabSetMaxLife(item));
            AppendStep(new StepWaitFrame());
            AppendStep(new StepINodeAnimateStateFactory(trap, NodeConfig.TRIGGER.Close, true));
        }

        /// <summary>
        /// Queues move actions from start to end along the grid path, skipping any point equal to
        /// the path's first point, then refreshes the node's state.
        /// </summary>
        private IEnumerator StartMove()
        {
            if (start == null || end == null)
                yield break;

            GridPath path = GridPath.CalculatePath(item, start.GetGrid(), start, end);

            AddAction(new ActionINodeSkillableMoveBeganFactory(item));
            foreach (Vector3 destination in path.GetVectorPath())
            {
                if (destination == path.GetVectorPath().First())
                    continue;
                AddAction(new ActionINodeSkillableMoveFactory(item, destination, ((IAttributable)item).GetAttributes().GetValue<AttributeMovementSpeed>()));
            }
            AddAction(new ActionINodeSkillableMoveEndedFactory(item));
            yield return Execute(new TaskNodeRefreshState(item.Node, true));
        }

        /// <summary>
        /// Mirror of StartMove that walks the path back from end to start.
        /// </summary>
        private IEnumerator EndMove()
        {
            if (start == null || end == null)
                yield break;

            GridPath path = GridPath.CalculatePath(item, start.GetGrid(), end, start);

            AddAction(new ActionINodeSkillableMoveBeganFactory(item));
            foreach (Vector3 destination in path.GetVectorPath())
            {
                if (destination == path.GetVectorPath().First())
                    continue;
                AddAction(new ActionINodeSkillableMoveFactory(item, destination, ((IAttributable)item).GetAttributes().GetValue<AttributeMovementSpeed>()));
            }
            AddAction(new ActionINodeSkillableMoveEndedFactory(item));
            yield return Execute(new TaskNodeRefreshState(item.Node, true));
        }
    }
}

/*
 * Lets the player choose a flying-grid destination for a servoskull, and optionally a unit to
 * follow, while previewing the path and noosphere range. Initialize floods the flying graph once
 * from the servoskull's cell and builds hidden markers for barrier cells. Activate wires hover and
 * select handlers; Deactivate unwires them and clears the HUD. Each grid hover traces a path out
 * of that flood and redraws the preview, and unit hovers are routed through the grid handler with
 * the unit's cell. Clicking the previewed end cell runs StartMove, which executes the move and
 * then ends the skill.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using Mechanicus.Data.Constants;
using FloodPathTracer = Pathfinding.FloodPathTracer;
using FloodPath = Pathfinding.FloodPath;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillServoskullMoveOrTargetPrepare : TaskSkillServoskullPrepare, ITaskInitializable
    {
        private IList<INodeTacticalPointCollectable> nodeCollectables = new List<INodeTacticalPointCollectable>();
        /// <summary>
        /// Markers for barrier cells, built once in Initialize and only toggled afterwards;
        /// Deactivate hides them but keeps them in the list.
        /// </summary>
        private List<VFX> forbiddenGridNodes = new List<VFX>();

        /// <summary>
        /// Flood from the servoskull's starting cell with no target, so every reachable flying cell
        /// is computed once and each hover only traces back through it.
        /// </summary>
        private FloodPath fpath;
        private FloodPathTracer fpTracer;
        /// <summary>
        /// Most recently traced path; null until a hover gets far enough to trace, and it can be a
        /// path whose last node is null when the cell was unreachable.
        /// </summary>
        private GridPath path;

        /// <summary>
        /// End cell of the last path that reached its target; the HUD previews use it as the
        /// destination.
        /// </summary>
        private GridNode hoveredNode;
        /// <summary>
        /// Unit under the cursor; while it is set, bare grid hovers are ignored, and on selection
        /// it becomes the follow target.
        /// </summary>
        private INode lastNodeHovered;

        private INodeMovable nodeMovable;

        public TaskSkillServoskullMoveOrTargetPrepare() : base() { }
        public TaskSkillServoskullMoveOrTargetPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            yield return Refresh();
            // Reset so that OnSelected rejects any click before a new hover has traced a path.
            path = null;

            nodeMovable = servoskull as INodeMovable;
            fpath = FloodPath.Construct(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying).GetNode(servoskull.GridNode.Position).graphNode, null);
            fpath.nnConstraint.graphMask = BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_Flying);
            fpath.traversalProvider = nodeMovable.GetTraversalProvider();

            AstarPath.StartPath(fpath, false);
            // Blocks until the flood is complete, so the hover handlers can trace from it straight
            // away.
            AstarPath.BlockUntilCalculated(fpath);

            forbiddenGridNodes.Clear();
            foreach (NodeBarrier nodeBarrier in SearchNodeBarrierFactory.GetAll())
            {
                foreach (GridNode node in nodeBarrier.data.GetUnwalkableNodes())
                {
                    // Each marker is spawned through a play step and hidden at once;
                    // ShowForbiddenGridNodes switches them all on at the end of Initialize.
                    StepVFXPlay<VFX> step = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().forbiddenGridNode, node.Position, node.Position);
                    step.GetVfx();
                    VFX vfx = step.GetVfx();
                    vfx.gameObject.SetActive(false);
                    forbiddenGridNodes.Add(vfx);
                }
            }

            foreach (NodeBarrierWall nodeBarrier in SearchNodeBarrierWallFactory.GetAll())
            {
                foreach (GridNode node in nodeBarrier.data.GetUnwalkableNodes())
                {
                    StepVFXPlay<VFX> step = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().forbiddenGridNode, node.Position, node.Position);
                    step.GetVfx();
                    VFX vfx = step.GetVfx();
                    vfx.gameObject.SetActive(false);
                    forbiddenGridNodes.Add(vfx);
                }
            }

            AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextControlSkill, InputInterpreterGridNode>());
            AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextControlSkill, InputInterpreterINodeControllable>());

            ShowForbiddenGridNodes();
        }

        public override void Activate()
        {
            base.Activate();
            // Grid hovers go to the GridNode overload; unit and interactive hovers go to the INode
            // overload, which feeds the unit's cell back into the grid overload.
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnSelected += OnSelected;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnHovered += OnHovered;

            // Interaction subtasks are switched off while the destination is being chosen.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }
        public override void Deactivate()
        {
            base.Deactivate();
            // Removes the same handlers Activate added; if any were left attached, a later
            // activation would fire it twice.
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnSelected -= OnSelected;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnHovered -= OnHovered;

            HideHUD();
            HideForbiddenGridNodes();
        }

        private void ShowForbiddenGridNodes()
        {
            HideForbiddenGridNodes();
            foreach (VFX vfx in forbiddenGridNodes)
            {
                vfx.gameObject.SetActive(true);
            }
        }

        private void HideForbiddenGridNodes()
        {
            foreach (VFX vfx in forbiddenGridNodes)
            {
                vfx.gameObject.SetActive(false);
            }
        }

        private void OnHovered(GridNode gridNode)
        {
            // A hovered unit takes priority; the INode overload clears lastNodeHovered before
            // calling this method, so the unit's own cell still gets through.
            if (lastNodeHovered != null)
            {
                return;
            }

            if (gridNode == null)
            {
                hoveredNode = null;
                return;
            }

            if (gridNode == hoveredNode)
            {
                return;
            }

            if (!GridNodeWalkable(gridNode))
            {
                return;
            }

            // Traces back from the hovered cell through the precomputed flood, using the same
            // graph mask and traversal rules as the flood itself.
            fpTracer = FloodPathTracer.Construct(gridNode.Position, fpath);
            fpTracer.nnConstraint.graphMask = BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_Flying);
            fpTracer.traversalProvider = nodeMovable.GetTraversalProvider();

            AstarPath.StartPath(fpTracer, false);
            AstarPath.BlockUntilCalculated(fpTracer);

            path = new GridPath(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying), fpTracer, null);
            // Unreachable cell: path stays assigned but ends at null, while hoveredNode and the
            // HUD keep their previous values.
            if (path.GetLast() == null)
            {
                return;
            }

            path.ApplyModifiers(nodeMovable.GetSeeker());

            // The flying-grid node that ends the path becomes hoveredNode, and OnSelected compares
            // a click against this same last node.
            gridNode = path.GetLast();
            hoveredNode = gridNode;
            ShowHUD();
        }

        private void OnHovered(INode node)
        {
            INodeInteractive nodeInteractive = node as INodeInteractive;
            // Interactives that cannot be disabled are ignored entirely, so the previous hover
            // stays in place.
            if (nodeInteractive != null && !nodeInteractive.CanDisable())
            {
                return;
            }

            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeUnHover(lastNodeHovered));
            }

            if (node != null)
            {
                // Cleared first so that the grid handler's unit guard lets the unit's cell
                // through.
                lastNodeHovered = null;
                OnHovered(node.GridNode);
            }

            // Leaving a unit with nothing new under the cursor re-triggers the grid hover so the
            // bare cell takes over the preview.
            if (node == null && lastNodeHovered != null)
            {
                lastNodeHovered = null;
                AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextControlSkill, InputInterpreterGridNode>());
                return;
            }

            // The unit is remembered even when its cell fails the walkable test; only the hover
            // highlight is skipped.
            lastNodeHovered = node;
            if (lastNodeHovered != null)
            {
                if (!GridNodeWalkable(lastNodeHovered.GridNode))
                {
                    return;
                }

                AppendStep(new StepHUDINodeHover(lastNodeHovered));
            }
        }

        private void OnSelected(GridNode gridNode)
        {
            if (!GridNodeWalkable(gridNode) || path == null)
            {
                return;
            }

            // A click counts only when it lands on the cell where the current preview path ends; a
            // click anywhere else just returns.
            if (path.GetLast() != BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying).GetNode(gridNode.Position))
            {
                return;
            }

            FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached, "event:/UI/M_UI_Move");

            StartBlackboxRoutine(StartMove());
        }

        /// <summary>
        /// Rejects null, the servoskull's own cell, its controller's cell and any cell where a
        /// servoskull stands.
        /// </summary>
        private bool GridNodeWalkable(GridNode gridNode)
        {
            if (gridNode == null)
            {
                return false;
            }

            if (gridNode == servoskull.GridNode)
            {
                return false;
            }

            if (gridNode == servoskull.GetINodeControllable().GridNode)
            {
                return false;
            }

            foreach (NodeServoskull nodeServoskull in SearchNodeServoskullFactory.GetAll())
            {
                if (((INode)nodeServoskull).GridNode == gridNode)
                {
                    return false;
                }
            }

            return true;
        }

        private bool NodeControllableAvailable(INodeControllable nodeControllable)
        {
            if (nodeControllable == null)
            {
                return false;
            }

            // A unit is unavailable when any servoskull already follows it.
            foreach (NodeServoskull nodeServoskull in SearchNodeServoskullFactory.GetAll())
            {
                if (nodeServoskull.data.Follow == nodeControllable.Get())
                {
                    return false;
                }
            }

            return true;
        }

        private void ShowHUD()
        {
            ShowPath();
            ShowPreviewNoosphereRange(hoveredNode);
            ShowTacticalPoints();
        }

        private void ShowPath()
        {
            if (path == null)
            {
                return;
            }

            List<Vector3> pathVectors = path.GetVectorPath();
            Vector3? targetCursor = null;

            // With at least two points, the cursor target extends the last step once more:
            // previous (2,0,5) and last (3,0,5) give (4,0,5).
            if (pathVectors.Count > 1)
            {
                List<GridNode> pathNodes = path.GetPath();
                Vector3 last = pathNodes[pathNodes.Count - 1].Position;
                Vector3 last_2 = pathNodes[pathNodes.Count - 2].Position;
                Vector3 extendVector = (last - last_2);

                targetCursor = last + extendVector;
            }

            Color color = ColorConstant.defaultWorldColor;

            // The cursor and the path line are both raised 1.5 units and drawn in the default
            // world color.
            AppendStep(new StepHUDCursorShow(
                hoveredNode.Position,
                servoskull.GetNodeRenderer(),
                targetCursor,
                Vector3.up * 1.5f,
                1.0f,
                color)
            );

            AppendStep(new StepHUDLineDraw(
                servoskull,
                pathVectors,
                color,
                4.0f,
                Vector3.up * 1.5f,
                AssetLibrary.Get<HUDLibrary>().matPathLine,
                servoskull)
            );
        }

        private void ShowTacticalPoints()
        {
            // Replaces nodeCollectables with the collectables found for the hovered destination,
            // then reads each one's collectable point count.
            nodeCollectables = SearchINodeTacticalPointCollectableFactory.GetAllCollectable(this.nodeServoskull, hoveredNode);
            foreach (INodeTacticalPointCollectable nodeCollectable in nodeCollectables)
            {
                int nbCognition = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(this.nodeServoskull, nodeCollectable);
                if (nbCognition == 0)
                {
                    continue;
                }
            }
        }

        private void ShowPreviewNoosphereRange(GridNode destination)
        {
            float noosphereRadius = servoskull.GetRadiusMax();

            // Shape scale is the diameter on x and z, with y left at 1: radius 3 gives (6, 1, 6).
            var scaleSize = Vector3.one * noosphereRadius * 2;
            scaleSize.y = 1;

            AppendStep(new StepHUDObjectShow(
                "NoosphereRadius",
                AssetLibrary.Get<ShapeLibrary>().prefabNoosphereRadius,
                destination.Position,
                destination.Position,
                scaleSize));

            var targetResearcher = servoskull.GetTargetResearcher();

            var targetNodesSearch = new TargetDestroyableSearch(servoskull.GetINodeControllable(), targetResearcher);
            // Targets are searched from the hovered cell's node on the 1x1 grid, not the flying
            // grid, and are highlighted in the cognition color.
            targetNodesSearch.SetOrigin(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(hoveredNode.Position));
            targetNodesSearch.SearchTarget();

            AppendStep(new StepHUDGridRadiusNodeShow(targetNodesSearch.GetNodes(), (node) =>
             {
                 node.SetColor(ColorConstant.cognitionWorldColor);
             }));
        }


        private IEnumerator StartMove()
        {
            if (path == null)
            {
                yield break;
            }

            Node follow = null;
            // A unit hovered at click time becomes the follow target; otherwise follow stays null
            // and the servoskull only moves.
            if (lastNodeHovered != null)
            {
                follow = lastNodeHovered.Get();
            }

            // The camera tracks the servoskull's live position through a getter; the skill-end
            // task runs only after the move task has finished.
            AppendStep(new StepCameraFollow(BattleManager.engine3D.containerCamera, () => { return servoskull.Get().transform.position; }, 0, 5));
            yield return Execute(new TaskSkillServoskullMoveOrTargetExecute(item, skill, path, follow));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        private void HideHUD()
        {
            AppendStep(new StepHUDLineHide(servoskull));
            AppendStep(new StepUIMouseInfoHide());
            AppendStep(new StepHUDTacticalPointCostHide());

            // Unhovers only when a unit is still remembered, matching the hover step that
            // OnHovered queued.
            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeUnHover(lastNodeHovered));
            }

            AppendStep(new StepHUDCursorHide());
            AppendStep(new StepHUDGridRadiusNodeHide(null));
            // Shape keys are the item's hash code plus a suffix; the object key "NoosphereRadius"
            // matches the one used in ShowPreviewNoosphereRange.
            AppendStep(new StepHUDShapeHide(item.GetHashCode() + "attackable"));
            AppendStep(new StepHUDShapeHide(item.GetHashCode() + "walkable"));
            AppendStep(new StepHUDShapeHide(item.GetHashCode() + "walkableNoosphere"));
            AppendStep(new StepHUDTileGlitchesStop());
            AppendStep(new StepHUDObjectHide("NoosphereRadius"));
        }
    }
}

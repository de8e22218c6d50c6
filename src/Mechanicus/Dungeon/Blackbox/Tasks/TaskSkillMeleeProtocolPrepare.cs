/*
 * Lets the player aim a melee charge with the mouse and then launches it. Activate subscribes to
 * cursor-move and left-click events of the skill input context; each direction change recomputes a
 * path whose last node becomes the destination, and redraws the arrow, path line and cursor. It
 * also collects the enemies adjacent to the unit's footprint at that destination in the aimed
 * direction. A click with a destination runs the execute task with those enemies, then the skill
 * end task. Deactivate unsubscribes, resets the aim state and removes all HUD.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillMeleeProtocolPrepare : TaskINodeSkillableSkillPrepare
    {
        private INodeMovable nodeMovable;
        private IGridNodeDirection lastDirection;
        private List<GridNode> path;
        private GridNode destination;
        private VFX vfxArrow;
        private List<INodeControllable> enemies = new List<INodeControllable>();

        public TaskSkillMeleeProtocolPrepare() { }

        public TaskSkillMeleeProtocolPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        /// <summary>
        /// Cached cast of item; it stays null and is retried on each read if item is not movable.
        /// </summary>
        private INodeMovable NodeMovable
        {
            get
            {
                if (nodeMovable == null)
                {
                    nodeMovable = item as INodeMovable;
                }
                return nodeMovable;
            }
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        public override void Activate()
        {
            base.Activate();

            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving += OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;

            // Queues an immediate cursor-moving trigger so the preview appears on activation
            // without waiting for the mouse to move.
            AppendStep(new StepInputInterpreterTriggerOnCursorMoving<InputContextControlSkill>());
        }

        public override void Deactivate()
        {
            base.Deactivate();

            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving -= OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;

            // Clearing lastDirection makes the next activation rebuild the preview even if the
            // cursor still points the same way.
            path = null;
            destination = null;
            lastDirection = null;

            HideHud();
            DestroyVfxArrow();
        }

        /// <summary>
        /// Creates the direction arrow once, hidden, and reuses it until DestroyVfxArrow clears the
        /// field.
        /// </summary>
        [NotNull]
        private VFX GetVfxArrow()
        {
            if (vfxArrow == null)
            {
                var step = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().arrowDirection, Vector3.up * 0.4f, Vector3.up * 0.4f);
                step.GetVfx();
                vfxArrow = step.GetVfx();
                vfxArrow.gameObject.SetActive(false);
            }
            return vfxArrow;
        }

        private void DestroyVfxArrow()
        {
            if (vfxArrow != null)
            {
                vfxArrow.Destroy();
                vfxArrow = null;
            }
        }

        private void OnCursorMoving(Vector2 cursorScreenPos)
        {
            // The floor hit is raised to the unit's center height so the direction is read on the
            // horizontal plane.
            Vector3 rayHitPoint = BattleManager.engine3D.containerCamera.ScreenToWorldPointFloor(cursorScreenPos, true);
            var positionSelf = item.GetCenterPosition();
            rayHitPoint.y = positionSelf.y;
            var newDirection = BattleManager.GridManager.GetGrid(NodeMovable.GetGrid()).config.GetDirection(item.GetCenterPosition(), rayHitPoint);
            // An unchanged direction means path, destination and HUD are still current.
            if (lastDirection == newDirection) return;
            path = TaskINodePushBack.GetPath(item, newDirection, int.MaxValue);
            // destination is set before the null check, so a null path also clears it and clicks
            // are ignored; lastDirection is kept, so the same direction is searched again on the
            // next move.
            destination = GetDestination();
            if (path == null) return;
            lastDirection = newDirection;
            ShowHud();
        }

        private void OnLeftClickUpAsButton()
        {
            if (destination == null) return;
            StartBlackboxRoutine(Use());
        }

        private IEnumerator Use()
        {
            // Passes this task's own enemies list, so the execute task works on exactly the
            // enemies ShowHud last collected.
            yield return Execute(new TaskSkillMeleeProtocolExecute(item, skill, destination, enemies));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        private void ShowHud()
        {
            // HideHud must run before enemies is cleared, since it unselects the enemies of the
            // previous preview.
            HideHud();

            // This equals the center position; with center (2,1,3) the arrow sits at (2,1.4,3).
            var position = item.Position + (item.GetCenterPosition() - item.Position);
            position.y += 0.4f;

            GetVfxArrow().transform.position = position;
            GetVfxArrow().transform.localEulerAngles = Vector3.up * -lastDirection.GetAngle();
            GetVfxArrow().gameObject.SetActive(true);

            ShowPath();

            enemies.Clear();

            // For each node the unit would occupy at the destination, the neighbour in the aimed
            // direction is checked; neighbours inside that footprint are skipped, so for a
            // two-node unit lying east-west and aimed east only the front node's neighbour can
            // hold a target.
            foreach (var gridNodeSelf in item.GetGridNodes(destination))
            {
                var check = gridNodeSelf.GetRawNode(lastDirection);

                if (item.GetGridNodes(destination).Contains(check)) continue;

                var enemy = SearchINodeControllableFactory.GetEnemyOnGridNode(check, item.GetPlayer());
                if (enemy == null) continue;

                enemies.Add(enemy);

                AppendStep(new StepHUDINodeSelect(enemy));
                AppendStep(new StepHUDINodeTextInfoShow(enemy).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Immobilize, 1), Color.white));
                AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_MinimumDamage"));
            }
        }

        /// <summary>
        /// Places the cursor one grid step past the destination along the last path segment, e.g.
        /// last nodes (4,0,0) and (5,0,0) put it at (6,0,0) plus the center offset, and lowers the
        /// line's end points by the offset's height. A one-node path steps from the unit's current
        /// node instead and hides the line.
        /// </summary>
        private void ShowPath()
        {
            if (path == null) return;
            if (destination == null) return;

            var color = ColorConstant.defaultWorldColor;

            var offset = item.Get().GetCenterOffset();

            var positions = path.ConvertAll(gridNode => gridNode.Position);

            if (positions.Count > 1)
            {
                var endNodes = path[path.Count - 1].Position;
                var beforeEndNode = path[path.Count - 2].Position;

                var positionCursor = destination.Position + (endNodes - beforeEndNode);

                positionCursor += offset;

                var positionCenterOffset = Vector3.zero;
                positionCenterOffset += offset;

                positions[0] = new Vector3(positions[0].x, positions[0].y - positionCenterOffset.y, positions[0].z);
                positions[positions.Count - 1] = new Vector3(positions[positions.Count - 1].x, positions[positions.Count - 1].y - positionCenterOffset.y, positions[positions.Count - 1].z);

                AppendStep(new StepHUDCursorShow(destination.Position, item.GetNodeRenderer(), positionCursor, offset, item.GetSize(), color));
                AppendStep(new StepHUDLineDraw(item, positions, color, 4, positionCenterOffset, AssetLibrary.Get<HUDLibrary>().matPathLine, item));
            }
            else
            {
                var positionCursor = destination.Position + (destination.Position - item.GridNode.Position);
                positionCursor += offset;

                AppendStep(new StepHUDCursorShow(destination.Position, item.GetNodeRenderer(), positionCursor, offset, item.GetSize(), color));
                AppendStep(new StepHUDLineHide(item));
            }
        }

        /// <summary>
        /// Removes the arrow, line, cursor and the selection and text of every collected enemy; the
        /// arrow is created first if it does not exist yet.
        /// </summary>
        private void HideHud()
        {
            GetVfxArrow().gameObject.SetActive(false);

            AppendStep(new StepHUDLineHide(item));
            AppendStep(new StepHUDCursorHide());

            foreach (var enemy in enemies)
            {
                AppendStep(new StepHUDINodeUnSelect(enemy));
                AppendStep(new StepHUDINodeTextInfoForceHide(enemy));
            }
        }

        /// <summary>
        /// The last node of the path, or null when there is no path or it is empty.
        /// </summary>
        private GridNode GetDestination()
        {
            if (path == null || path.Count == 0) return null;
            return path.Last();
        }
    }
}

/*
 * Turns mouse movement and left clicks into hover and select events for the node of the 1x1 grid
 * under the cursor. The mouse interpreter's handlers are attached in EnableDependencies and
 * detached in DisableDependencies. Each cursor move is stored in cursorScreenPos, which
 * GetGridNode projects onto the floor and looks up in the grid. Normal hover reports fire only
 * when the node changes, while TriggerOnHover reports the current node even when it has not
 * changed.
 */
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterGridNode : InputInterpreter, IInputInterpreterHoverable
    {
        public event Action<GridNode> OnHovered;
        public event Action<GridNode> OnSelected;

        /// <summary>
        /// Last node reported through OnHovered, kept so HoverGridNode can drop repeats; null means
        /// the cursor was off the grid or no grid existed.
        /// </summary>
        private GridNode HoveredGridNode { get; set; }

        /// <summary>
        /// GetGridNode reads this, so a lookup before the first cursor move or TriggerOnHover uses
        /// the default position.
        /// </summary>
        private Vector2 cursorScreenPos;

        #region Event handling

        public override void CleanEvents()
        {
            OnHovered = null;
            OnSelected = null;
        }

        #endregion Event handling

        #region Awake

        protected override void SetupBindings()
        {

        }

        #endregion Awake

        #region Dependencies

        public override IEnumerable<Type> GetDependencies()
        {
            // The mouse interpreter is the only dependency; Enable and DisableDependencies get it
            // from context to attach and detach the two handlers.
            yield return typeof(InputInterpreterMouse);
        }

        protected override void EnableDependencies()
        {
            context.Get<InputInterpreterMouse>().OnCursorMoving += OnCursorMoving;
            context.Get<InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;
        }

        protected override void DisableDependencies()
        {
            context.Get<InputInterpreterMouse>().OnCursorMoving -= OnCursorMoving;
            context.Get<InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;
        }

        #endregion Dependencies

        /// <summary>
        /// With no position it asks the mouse interpreter to raise its cursor movement again;
        /// otherwise it stores the given position and runs the normal hover update. OnHovered is
        /// then raised with the current node either way, so a change of node can reach listeners
        /// twice.
        /// </summary>
        void IInputInterpreterHoverable.TriggerOnHover(Vector2? screenPosition)
        {
            if (screenPosition == null)
                context.Get<InputInterpreterMouse>().TriggerOnCursorMoving();
            else
            {
                cursorScreenPos = (Vector2)screenPosition;
                UpdateCursorPosition();
            }

            GridNode hoveredGridNode = GetGridNode();
            if (hoveredGridNode == null)
                OnHovered?.Invoke(null);
            else
                OnHovered?.Invoke(hoveredGridNode);
        }

        #region Mouse event callbacks

        private void OnCursorMoving(Vector2 cursorScreen)
        {
            cursorScreenPos = cursorScreen;
            UpdateCursorPosition();
        }

        private void OnLeftClickUpAsButton()
        {
            SelectGridNode();
        }

        #endregion Mouse event callbacks

        private GridNode GetGridNode()
        {
            // The cursor is projected through the container camera onto the floor, and that world
            // point picks the node.
            Vector3 cursorWorld = BattleManager.engine3D.containerCamera.ScreenToWorldPointFloor(cursorScreenPos, true);
            GridRoom gridRoom = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1);

            // A missing 1x1 grid counts as off the grid: hover reports null and clicks are
            // ignored.
            if (gridRoom == null)
                return null;

            return gridRoom.GetNode(cursorWorld);
        }

        private void UpdateCursorPosition()
        {
            HoverGridNode();
        }

        private void HoverGridNode()
        {
            GridNode hoveredNode = GetGridNode();

            // Reference comparison, so moving inside one node or staying off the grid raises
            // nothing.
            if (HoveredGridNode == hoveredNode)
                return;

            if (hoveredNode == null)
                HoveredGridNode = null;
            else
                HoveredGridNode = hoveredNode;

            OnHovered?.Invoke(HoveredGridNode);
        }

        private void SelectGridNode()
        {
            GridNode selectedGridNode = GetGridNode();
            // Clicks off the grid raise no OnSelected, unlike hovering, which reports null.
            if (selectedGridNode == null)
                return;

            OnSelected?.Invoke(selectedGridNode);
        }
    }
}

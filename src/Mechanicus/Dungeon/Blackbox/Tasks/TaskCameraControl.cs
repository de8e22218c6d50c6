/*
 * Turns player input into camera movement while this task is active, with Execute doing nothing
 * and all work done by handlers that Activate subscribes and Deactivate removes. A drag start
 * turns on drag tracking. Drag events then store the cursor positions, and the per-frame OnUpdate
 * turns them into a floor-plane pan plus an inertia term that grows while dragging and fades after
 * release. Arrow keys and screen-border events share the same pan handlers. Rotate buttons and
 * keys turn the camera about Y, and scroll zooms it. The SetActive* setters can block each kind of
 * control separately.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using ZenveVik.Engine3D;
using ZenveVik.Inputs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskCameraControl : Task, ITaskSubSingle
    {
        CameraContainer cameraContainer;

        /// <summary>
        /// Each flag is stored as the negation of its SetActive* argument, so the default false
        /// leaves all controls enabled; disableMove blocks both drag panning and arrow or border
        /// panning.
        /// </summary>
        bool disableMove;
        bool disableRotation;
        bool disableZoom;

        /// <summary>
        /// Set only at drag start and only when moving is allowed. While it is true, inertia ramps
        /// up and arrow or border panning is ignored.
        /// </summary>
        bool isDragging;

        /// <summary>
        /// Upper bound for inertiaRamp and the divisor that turns the ramp into a distance. It is
        /// reset to INERTIA_DELAY_MIN at every drag start.
        /// </summary>
        float inertiaMaxCurrent;

        const float INERTIA_DELAY_MIN = 0.25f;
        const float INERTIA_DELAY_MAX = 0.5f;

        /// <summary>
        /// Inertia travel per update when the ramp equals inertiaMaxCurrent; the same value is also
        /// handed to ZoomBy.
        /// </summary>
        const float INERTIA_DISTANCE_MAX = 0.1f;

        Vector2 cursorPos;
        /// <summary>
        /// Stays null until the first drag update. It then keeps the last floor point after the
        /// drag ends, so release inertia continues in the last drag direction.
        /// </summary>
        Vector3? cursorPosWorld;

        Vector2 lastCursorPos;
        Vector3? lastCursorPosWorld;
        /// <summary>
        /// Set by a drag event that changes either position and cleared by OnUpdate once it has
        /// used them, so a frame without new drag data adds only inertia.
        /// </summary>
        bool recalculateWorldPositions;

        /// <summary>
        /// Time-based ramp in seconds that grows while dragging and shrinks by deltaTime otherwise.
        /// </summary>
        float inertiaRamp;

        public TaskCameraControl(CameraContainer cameraContainer)
        {
            this.cameraContainer = cameraContainer;
        }

        public TaskCameraControl SetActiveMove(bool value)
        {
            disableMove = !value;
            return this;
        }

        public TaskCameraControl SetActiveRotation(bool value)
        {
            disableRotation = !value;
            return this;
        }

        public TaskCameraControl SetActiveZoom(bool value)
        {
            disableZoom = !value;
            return this;
        }

        public override IEnumerator Execute()
        {
            yield break;
        }

        void ITaskActive.Activate()
        {
            // Switches input layer 1 to the camera-control context so the interpreters subscribed
            // below deliver their events; layer 0 keeps the running task's own context.
            AppendStep(new StepInputContext<InputContextControlCamera>(1));

            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragStarted += EnableControlCamera;
            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragEnded += DisableControlCamera;
            InputManager.Get<InputContextControlCamera, InputInterpreterUpdate>().OnUpdate += OnUpdate;

            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnBtnRotateCameraClicked += OnBtnRotateCameraClicked;

            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRotateNegative += OnRotateNegative;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRotatePositive += OnRotatePositive;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnUpArrowDown += OnUpArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnDownArrowDown += OnDownArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRightArrowDown += OnRightArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnLeftArrowDown += OnLeftArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnScroll += OnScroll;

            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnTop += OnUpArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnBottom += OnDownArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnRight += OnRightArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnLeft += OnLeftArrowDown;
        }

        void ITaskActive.Deactivate()
        {
            // Layer 1 goes back to the empty context, so the camera interpreters stop delivering
            // events once the task is inactive.
            AppendStep(new StepInputContext<InputContextNone>(1));

            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragStarted -= EnableControlCamera;
            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragEnded -= DisableControlCamera;
            InputManager.Get<InputContextControlCamera, InputInterpreterUpdate>().OnUpdate -= OnUpdate;

            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnBtnRotateCameraClicked -= OnBtnRotateCameraClicked;

            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRotateNegative -= OnRotateNegative;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRotatePositive -= OnRotatePositive;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnUpArrowDown -= OnUpArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnDownArrowDown -= OnDownArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnRightArrowDown -= OnRightArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnLeftArrowDown -= OnLeftArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterUICamera>().OnScroll -= OnScroll;

            // OnDragging is subscribed only in EnableControlCamera, so it is removed here as well
            // in case the task is deactivated mid-drag. DisableControlCamera then clears
            // isDragging.
            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragging -= OnDraggingMove;

            DisableControlCamera();

            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnTop -= OnUpArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnBottom -= OnDownArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnRight -= OnRightArrowDown;
            InputManager.Get<InputContextControlCamera, InputInterpreterScreenBorder>().OnLeft -= OnLeftArrowDown;
        }

        TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.CAMERA;
        }

        void EnableControlCamera()
        {
            // With moving disabled, the drag never starts: isDragging stays false and no drag
            // positions are received.
            if (disableMove)
            {
                return;
            }

            isDragging = true;

            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragging += OnDraggingMove;

            // Each drag restarts inertia from zero with a 0.25 s ceiling.
            inertiaRamp = 0;
            inertiaMaxCurrent = INERTIA_DELAY_MIN;
        }

        void DisableControlCamera()
        {
            isDragging = false;

            InputManager.Get<InputContextControlCamera, InputInterpreterCameraDragAndDrop>().OnDragging -= OnDraggingMove;

            // A fast release gives extra coast. If the last drag step covered more than 15 screen
            // units, the ramp jumps to 0.5, which is twice the 0.25 ceiling, so inertia starts at
            // 0.2 per update and fades over about half a second. A slower release keeps the
            // current ramp.
            inertiaRamp = Vector2.Distance(cursorPos, lastCursorPos) > 15f ? 0.5f : inertiaRamp;
        }

        void OnDraggingMove(Vector2 cursorPos, Vector2 lastCursorPos)
        {
            // Compared before the fields are overwritten, so a repeated event with identical
            // positions leaves the flag false.
            recalculateWorldPositions = this.cursorPos != cursorPos || this.lastCursorPos != lastCursorPos;
            this.cursorPos = cursorPos;
            this.lastCursorPos = lastCursorPos;
        }

        void OnUpdate()
        {
            // While dragging with fresh positions, the ramp grows by deltaTime up to the ceiling.
            // Otherwise it decays toward zero.
            if (isDragging && recalculateWorldPositions)
            {
                inertiaRamp = inertiaRamp < inertiaMaxCurrent ? inertiaRamp + Time.deltaTime : inertiaMaxCurrent;
                inertiaRamp = Mathf.Clamp(inertiaRamp, 0, inertiaMaxCurrent);
            }
            else
            {
                inertiaRamp = inertiaRamp > 0 ? inertiaRamp - Time.deltaTime : 0;
            }

            // The ramp fraction is scaled to world distance. For example, a ramp of 0.125 with a
            // ceiling of 0.25 gives 0.5 × 0.1 = 0.05.
            float distance = (inertiaRamp / inertiaMaxCurrent) * INERTIA_DISTANCE_MAX;
            Vector3 move = Vector3.zero;

            // Both cursor points are projected onto the floor. The move is last minus current, the
            // reverse of the cursor's travel, so the camera pans against the drag.
            if (recalculateWorldPositions)
            {
                cursorPosWorld = cameraContainer.ScreenToWorldPointFloor(cursorPos);
                lastCursorPosWorld = cameraContainer.ScreenToWorldPointFloor(lastCursorPos);

                // ScreenToWorldPointFloor always returns a point, so the nullable difference
                // always holds a value.
                move = (lastCursorPosWorld - cursorPosWorld).Value;
            }

            if (cursorPosWorld.HasValue && lastCursorPosWorld.HasValue)
            {
                // Inertia adds a push of length distance in the direction of the last drag move.
                // After release, move stays zero and only this push remains.
                Vector3 inertia = ((lastCursorPosWorld.Value - cursorPosWorld.Value).normalized) * distance;
                Vector3 value = move + inertia;

                // Translate is skipped when every component is approximately zero, as when the
                // ramp has fully decayed.
                if (!Mathf.Approximately(value.x, 0) || !Mathf.Approximately(value.y, 0) || !Mathf.Approximately(value.z, 0))
                {
                    cameraContainer.Translate(value);
                }

                recalculateWorldPositions = false;
            }
        }

        void OnBtnRotateCameraClicked(float angle)
        {
            if (disableRotation)
            {
                return;
            }

            cameraContainer.RotateYBy(angle);
        }

        void OnRotateNegative()
        {
            if (disableRotation)
            {
                return;
            }

            cameraContainer.RotateYBy(-90);
        }

        void OnRotatePositive()
        {
            if (disableRotation)
            {
                return;
            }

            cameraContainer.RotateYBy(90);
        }

        /// <summary>
        /// Arrow keys and screen-border events both end up here. They are ignored while a drag is
        /// in progress, so the two pan sources never add together.
        /// </summary>
        void OnUpArrowDown()
        {
            if (disableMove)
            {
                return;
            }

            if (isDragging)
            {
                return;
            }

            MoveTo(0, 1);
        }

        void OnDownArrowDown()
        {
            if (disableMove)
            {
                return;
            }

            if (isDragging)
            {
                return;
            }

            MoveTo(0, -1);
        }

        void OnRightArrowDown()
        {
            if (disableMove)
            {
                return;
            }

            if (isDragging)
            {
                return;
            }

            MoveTo(1, 0);
        }

        void OnLeftArrowDown()
        {
            if (disableMove)
            {
                return;
            }

            if (isDragging)
            {
                return;
            }

            MoveTo(-1, 0);
        }

        void MoveTo(float xModifier, float zModifier)
        {
            // Speed is 20 units per second, for example about 0.33 per frame at 60 fps. The x and
            // z modifiers are placed in the vector's x and y before rotation.
            Vector3 vector = new Vector3(xModifier, zModifier, 0) * 20f * Time.deltaTime;
            // Rotating by the camera makes "up" mean away from the viewer on screen. Zeroing y
            // then keeps the pan horizontal, at the cost of a shorter step when the rotated vector
            // had a vertical part.
            Vector3 rotationSpeedAdjustedValue = cameraContainer.mainCamera.transform.rotation * vector;
            rotationSpeedAdjustedValue.y = 0;
            
            cameraContainer.Translate(rotationSpeedAdjustedValue);
        }

        void OnScroll(float zoom)
        {
            // In cinematic mode, scrolling with either Shift key held is left to other handlers
            // and does not zoom.
            if (cameraContainer.cinematicModActive)
            {
                if (UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.RightShift))
                {
                    return;
                }
            }

            if (disableZoom)
            {
                return;
            }

            // Only the sign of the scroll is used: negative zooms by −2, and zero or positive
            // zooms by +2, whatever the magnitude.
            float incrementZoom = 2;

            if (zoom < 0)
            {
                incrementZoom *= -1;
            }

            cameraContainer.ZoomBy(incrementZoom, INERTIA_DISTANCE_MAX);
        }
    }
}

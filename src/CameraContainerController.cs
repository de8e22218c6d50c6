/*
 * Drives the CameraContainer taken from the sibling Engine3D in Start. Left-drag pans along the
 * floor, middle-drag spins around Y by a fixed step, and the wheel zooms. A/Q and E snap the yaw
 * to diagonals with a 0.25-second tween, Tab cycles room centres, and plus/minus change focal
 * length. canMove gates only the left-drag pan. tweenCam holds the last snap tween so that a new
 * snap is refused while it plays.
 */
using ZenveVik.Engine3D;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

[RequireComponent(typeof(Engine3D))]
public class CameraContainerController: MonoBehaviour {
    CameraContainer cameraContainer;

    public List<Vector3> roomCoordinates = new List<Vector3>();
    int currentRoomCoordinatesIndex = 0;

    public float rotationSpeed = 3f;
    public float zoomSpeed = 1f;
    public bool canMove = true;

    Tween tweenCam;

    /// <summary>
    /// Last mouse position seen during a middle drag; it is reset every frame, so rotation follows
    /// per-frame motion rather than the total offset since the press.
    /// </summary>
    Vector3 midClickButtonDownPoint;

    Vector3 leftClickButtonDownPoint;

    void Start() { this.cameraContainer = this.GetComponent<Engine3D>().containerCamera; }


    void Update() {
        if (this.canMove && Input.GetMouseButtonDown(0)) {
            this.leftClickButtonDownPoint = this.cameraContainer.ScreenToWorldPointFloor(Input.mousePosition);
        }

        if (this.canMove && Input.GetMouseButton(0)) {
            var leftClickButtonHoldingPoint = this.cameraContainer.ScreenToWorldPointFloor(Input.mousePosition);

            // Moves the centre opposite to the drag offset from the press point; direction times
            // distance is simply that offset vector.
            var direction = (leftClickButtonHoldingPoint - this.leftClickButtonDownPoint).normalized;
            var distance = Vector3.Distance(leftClickButtonHoldingPoint, this.leftClickButtonDownPoint);
            this.cameraContainer.CenterTo(this.cameraContainer.transform.position + direction * distance * -1, 0, 0);
        }

        if (Input.GetMouseButtonDown(2)) {                                      //Rotate cam
            this.midClickButtonDownPoint = Input.mousePosition;
            Cursor.visible = false;
        }


        if (Input.GetMouseButton(2)) {
            float amount = 0;
            // Only the sign of horizontal motion counts: moving left rotates by -rotationSpeed,
            // moving right by +rotationSpeed, and no motion by 0.
            amount = this.midClickButtonDownPoint.x - Input.mousePosition.x > 0 ? -this.rotationSpeed : amount;
            amount = this.midClickButtonDownPoint.x - Input.mousePosition.x < 0 ? this.rotationSpeed : amount;
            this.cameraContainer.RotateYBy(amount);
            this.midClickButtonDownPoint = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(2)) { Cursor.visible = true; }
        if (Input.mouseScrollDelta.y != 0) { this.cameraContainer.ZoomBy(Input.mouseScrollDelta.y > 0 ? -this.zoomSpeed : this.zoomSpeed); }
        if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.Q)) {               //LEFT
            // Ignores the key while the previous snap is still playing; this return also skips the
            // Tab and focal-length handling for the rest of this frame.
            if (this.tweenCam != null && this.tweenCam.IsActive() && !this.tweenCam.IsComplete())
                return;

            // Snaps to the next diagonal: from 45 degrees, (45 + 45) / 90 = 1 gives 135; from 10
            // degrees, 55 / 90 rounds to 1, which also gives 135.
            int newAngle = Mathf.RoundToInt((this.cameraContainer.GetRotationY() + 45) / 90) * 90 + 45;
            this.tweenCam = this.cameraContainer.RotateYTo(newAngle, 0.25f);
        }

        if (Input.GetKeyUp(KeyCode.E)) {                                            //RIGHT
            if (this.tweenCam != null && this.tweenCam.IsActive() && !this.tweenCam.IsComplete())
                return;

            // Steps one diagonal the other way: from 135 degrees, 90 / 90 = 1 gives 45; from 45
            // degrees, 0 gives -45.
            int newAngle = Mathf.RoundToInt((this.cameraContainer.GetRotationY() - 45f) / 90) * 90 - 45;
            this.tweenCam = this.cameraContainer.RotateYTo(newAngle, 0.25f);
        }

        if (Input.GetKeyUp(KeyCode.Tab)) {
            // Advances and wraps, so with three rooms and a start at 0 the index goes 1, 2, 0, 1
            // and so on.
            this.currentRoomCoordinatesIndex = this.roomCoordinates.Count != this.currentRoomCoordinatesIndex + 1 ? this.currentRoomCoordinatesIndex + 1 : 0;
            this.cameraContainer.CenterTo(this.roomCoordinates[this.currentRoomCoordinatesIndex], 0, 0);
        }


        if (Input.GetKeyUp(KeyCode.Plus)) {
            this.cameraContainer.focalLength += 5;
            // Focal length moves in steps of 5 and is kept within 0 to 300.
            this.cameraContainer.focalLength = Mathf.Clamp(this.cameraContainer.focalLength, 0, 300);
        }

        if (Input.GetKeyUp(KeyCode.Minus)) {
            this.cameraContainer.focalLength -= 5;
            this.cameraContainer.focalLength = Mathf.Clamp(this.cameraContainer.focalLength, 0, 300);
        }
    }
}

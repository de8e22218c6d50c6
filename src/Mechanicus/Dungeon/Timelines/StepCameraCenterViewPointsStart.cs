/*
 * Hands the positions and speed to the camera's CenterToViewPointsStart in Start and keeps the
 * step open for the duration that call returns.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraCenterViewPointsStart : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private IEnumerable<Vector3> positions;
        private float speed;
        public float duration;
        private float elapsedTime;

        public StepCameraCenterViewPointsStart(ZenveVik.Engine3D.CameraContainer camera, IEnumerable<Vector3> positions, float speed = 10.0f)
        {
            this.camera = camera;
            this.positions = positions;
            this.speed = speed;
        }

        public override void Start()
        {
            duration = camera.CenterToViewPointsStart(positions, speed);
        }

        public override bool Update(float deltaTime)
        {
            elapsedTime += deltaTime;
            // The step completes once accumulated time exceeds the duration: with a duration of 2
            // and 0.5-second frames, it completes on the fifth Update.
            if (elapsedTime > duration)
                return true;
            return false;
        }

        public override void End()
        {
        }
    }
}

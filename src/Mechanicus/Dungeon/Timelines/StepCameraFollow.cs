/*
 * Starts the camera following a target position and holds the timeline for a wait time. End does
 * nothing, so nothing in this step stops the follow.
 */
using UnityEngine;
using System;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraFollow : Step
    {
        private readonly ZenveVik.Engine3D.CameraContainer camera;
        private Func<Vector3> target;
        private float waitTime;
        private float currentWaitTime;
        private float tolerance;

        public StepCameraFollow(ZenveVik.Engine3D.CameraContainer camera, Transform target, float waitTime = 0.0f, float tolerance = 5.0f)
        {
            this.camera = camera;
            // The transform is wrapped in a function so its live position is read on each call
            // rather than taken once as a snapshot.
            this.target = () => target.transform.position;
            this.waitTime = waitTime;
            this.tolerance = tolerance;
        }

        public StepCameraFollow(ZenveVik.Engine3D.CameraContainer camera, Func<Vector3> target, float waitTime = 0.0f, float tolerance = 5.0f)
        {
            this.camera = camera;
            this.target = target;
            this.waitTime = waitTime;
            this.tolerance = tolerance;
        }

        public override void Start()
        {
            camera.Follow(target, tolerance);
        }

        public override bool Update(float deltaTime)
        {
            // This class keeps its own wait counter; with the default wait of 0 it completes on
            // the first Update.
            currentWaitTime += deltaTime;
            if (currentWaitTime < waitTime)
                return false;
            return true;
        }

        public override void End()
        {
        }
    }
}

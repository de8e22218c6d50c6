/*
 * Centers the camera on a position and keeps the step open for the duration that CenterTo returns,
 * optionally switching off camera control for that time.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraCenter : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private Vector3 position;
        private float speed;
        private readonly float tolerance;
        public float duration;
        private float elapsedTime;
        private bool disableControlCamera;

        public StepCameraCenter(ZenveVik.Engine3D.CameraContainer camera, Vector3 position, float tolerance = 2.0f, float? speed = null)
        {
            this.camera = camera;
            this.position = position;
            this.tolerance = tolerance;

            // With no speed given, the speed is 10 for targets up to 10 units away and equals the
            // distance beyond that: a target 25 units away gets 10 + 15 = 25. The distance is
            // measured when the step is built, not when it starts.
            if (speed == null)
            {
                this.speed = 10.0f;
                float distance = Vector3.Distance(camera.transform.position, position);
                if (distance > 10.0f)
                    this.speed += (distance - 10.0f) * 1.0f;
            }
            else
                this.speed = speed.Value;
        }

        public StepCameraCenter DisableControlCamera()
        {
            this.disableControlCamera = true;
            return this;
        }

        public override void Start()
        {
            // Camera control is turned off here, and turned back on in End, only when
            // DisableControlCamera was called.
            if (this.disableControlCamera)
                Blackbox.BlackboxManager.DeactiveCamera();
            duration = camera.CenterTo(position, speed, tolerance, false);
        }

        public override bool Update(float deltaTime)
        {
            elapsedTime += deltaTime;
            // The comparison is strictly greater, so a duration of 0 completes on the first Update
            // with a positive delta.
            if (elapsedTime > duration)
                return true;
            return false;
        }

        public override void End()
        {
            if (this.disableControlCamera)
                Blackbox.BlackboxManager.ActiveCamera();
        }
    }
}

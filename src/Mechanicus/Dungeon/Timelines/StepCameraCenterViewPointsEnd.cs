/*
 * Calls the camera's CenterToViewPointsEnd in Start and completes on the first Update, so the
 * timeline does not wait on any camera movement this triggers.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraCenterViewPointsEnd : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;

        public StepCameraCenterViewPointsEnd(ZenveVik.Engine3D.CameraContainer camera)
        {
            this.camera = camera;
        }

        public override void Start()
        {
            camera.CenterToViewPointsEnd();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}

/*
 * Calls the camera's ZoomBy with the zoom amount and duration in Start but completes on the first
 * Update, so later steps run without waiting out that duration.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraZoomBy : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private float zoom;
        private float duration;

        public StepCameraZoomBy(ZenveVik.Engine3D.CameraContainer camera, float zoom, float duration)
        {
            this.camera = camera;
            this.zoom = zoom;
            this.duration = duration;
        }

        public override void Start()
        {
            camera.ZoomBy(zoom, duration);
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

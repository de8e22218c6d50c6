/*
 * Calls the camera's ZoomTo with the target zoom and duration in Start but completes on the first
 * Update, so later steps run without waiting out that duration.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraZoomTo : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private float zoom;
        private float duration;

        public StepCameraZoomTo(ZenveVik.Engine3D.CameraContainer camera, float zoom, float duration)
        {
            this.camera = camera;
            this.zoom = zoom;
            this.duration = duration;
        }

        public override void Start()
        {
            camera.ZoomTo(zoom, duration);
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

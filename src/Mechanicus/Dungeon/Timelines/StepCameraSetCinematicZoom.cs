/*
 * Passes the zoom value to the camera's SetZoomCinematic in Start and completes on the first
 * Update, in the same Execute call that started it.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraSetCinematicZoom : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private float zoom;

        public StepCameraSetCinematicZoom(ZenveVik.Engine3D.CameraContainer camera, float zoom)
        {
            this.camera = camera;
            this.zoom = zoom;
        }

        public override void Start()
        {
            camera.SetZoomCinematic(zoom);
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

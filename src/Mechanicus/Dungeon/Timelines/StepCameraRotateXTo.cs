/*
 * Calls the camera's RotateXTo with the stored angle and duration in Start and completes on the
 * first Update, so the timeline does not wait out the duration, which defaults to 0.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraRotateXTo : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private float angle;
        private float duration;

        public StepCameraRotateXTo(ZenveVik.Engine3D.CameraContainer camera, float angle, float duration = 0)
        {
            this.camera = camera;
            this.angle = angle;
            this.duration = duration;
        }

        public override void Start()
        {
            camera.RotateXTo(angle, duration);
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

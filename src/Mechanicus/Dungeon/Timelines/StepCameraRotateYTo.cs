/*
 * Calls the camera's RotateYTo with the stored angle and duration in Start and completes on the
 * first Update, so the timeline does not wait out the duration, which defaults to 0.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraRotateYTo : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private float angle;
        private float duration;

        public StepCameraRotateYTo(ZenveVik.Engine3D.CameraContainer camera, float angle, float duration = 0)
        {
            this.camera = camera;
            this.angle = angle;
            this.duration = duration;
        }

        public override void Start()
        {
            camera.RotateYTo(angle, duration);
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

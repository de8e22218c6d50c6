/*
 * Clears the camera's main objects in Start and completes on the first Update, so the clear and
 * the completion happen in the same Execute call.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraClearMainObjects : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;

        public StepCameraClearMainObjects(ZenveVik.Engine3D.CameraContainer camera)
        {
            this.camera = camera;
        }

        public override void Start()
        {
            camera.ClearMainObjects();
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

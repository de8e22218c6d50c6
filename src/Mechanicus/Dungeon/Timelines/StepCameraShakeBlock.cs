/*
 * Passes the trauma amount to the camera's ShakeBlock in Start and completes on the first Update
 * without waiting for the shake to end; trauma defaults to 0.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraShakeBlock : Step
    {
        private readonly ZenveVik.Engine3D.CameraContainer camera;
        private float trauma;

        public StepCameraShakeBlock(ZenveVik.Engine3D.CameraContainer camera, float trauma = 0)
        {
            this.camera = camera;
            this.trauma = trauma;
        }

        public override void Start()
        {
            camera.ShakeBlock(trauma);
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

/*
 * Passes the given MOD value to the camera's SetState in Start and completes on the first Update,
 * so any transition the camera runs is not waited on.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraSetState : Step
    {
        private ZenveVik.Engine3D.CameraContainer camera;
        private ZenveVik.Engine3D.CameraContainer.MOD mod;

        public StepCameraSetState(ZenveVik.Engine3D.CameraContainer camera, ZenveVik.Engine3D.CameraContainer.MOD mod)
        {
            this.camera = camera;
            this.mod = mod;
        }

        public override void Start()
        {
            camera.SetState(mod);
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

/*
 * Passes the trauma amount to the given CameraShake's Shake in Start and completes on the first
 * Update without waiting for the shake; trauma defaults to 0.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICameraShake : Step
    {
        private readonly ZenveVik.Engine3D.CameraShake cameraShake;
        private float trauma;

        public StepUICameraShake(ZenveVik.Engine3D.CameraShake cameraShake, float trauma = 0)
        {
            this.cameraShake = cameraShake;
            this.trauma = trauma;
        }

        public override void Start()
        {
            cameraShake.Shake(trauma);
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

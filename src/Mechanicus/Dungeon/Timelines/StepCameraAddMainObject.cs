/*
 * Timeline step with no effect of its own: Start and End are empty and Update returns true on
 * every call.
 */
using ZenveVik.Engine3D;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraAddMainObject : Step
    {
        public StepCameraAddMainObject(CameraContainer camera, Transform mainObject)
        {
        }

        public override void Start()
        {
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

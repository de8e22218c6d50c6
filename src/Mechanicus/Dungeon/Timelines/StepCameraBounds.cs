/*
 * Timeline step that, when started, hands a bounds source to a camera container through SetBounds;
 * Update returns true on every call.
 */
using ZenveVik.Engine3D;
using ZenveVik.Interfaces;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCameraBounds : Step
    {
        /// <summary>
        /// Wraps a fixed Bounds value in IBoundable so both constructors give SetBounds the same
        /// kind of object; Get returns the copy taken at construction.
        /// </summary>
        class Boundable : IBoundable
        {
            private Bounds bounds;

            public Boundable(Bounds bounds)
            {
                this.bounds = bounds;
            }

            public Bounds Get()
            {
                return bounds;
            }
        }

        private CameraContainer   camera;
        private IBoundable floorBounds;

        public StepCameraBounds(CameraContainer camera, Bounds bounds)
        {
            this.camera = camera;
            floorBounds = new Boundable(bounds);
        }

        public StepCameraBounds(CameraContainer camera, IBoundable floorBounds)
        {
            this.camera      = camera;
            this.floorBounds = floorBounds;
        }

        public override void Start()
        {
            camera.SetBounds(floorBounds);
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

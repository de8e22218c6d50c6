/*
 * Timeline step that moves a transform under a new parent and can zero its local rotation so it
 * takes the parent's orientation. It completes on its first Update.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepTransformReparent : Step
    {
        private readonly Transform transform;
        private readonly Transform newParent;
        private readonly bool resetRotationToZero;

        public StepTransformReparent(Transform transform, Transform newParent, bool resetRotationToZero = false) 
        {
            this.transform = transform;
            this.newParent = newParent;
            this.resetRotationToZero = resetRotationToZero;
        }
        
        public override void Start()
        {
            // SetParent with one argument keeps the world position, rotation and scale, and
            // adjusts the local values to match.
            transform.SetParent(newParent);

            if (resetRotationToZero)
            {
                // This runs after reparenting, so the zero rotation is relative to the new parent.
                transform.localRotation = Quaternion.Euler(Vector3.zero);
            }
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}

/*
 * Timeline step that sets the speed of the animator passed to its constructor when it starts; its
 * Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepAnimatorSetSpeed : StepItem<Animator>
    {
        float value;

        public StepAnimatorSetSpeed(Animator animator, float value) : base(animator)
        {
            this.value = value;
        }

        public override void Start()
        {
            item.speed = value;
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

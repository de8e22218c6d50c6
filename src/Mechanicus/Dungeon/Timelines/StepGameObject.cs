/*
 * Base class for steps that act on a GameObject. It stores the object, does nothing in Start or
 * End by default, and completes on the first Update, so subclasses override only what they need.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public abstract class StepGameObject : Step
    {
        protected readonly GameObject gameObject;

        protected StepGameObject(GameObject gameObject)
        {
            this.gameObject = gameObject;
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

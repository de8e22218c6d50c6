/*
 * Turns the item toward a point in Start and completes on the first Update.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectLookAt : StepItem<GameObject>
    {
        private Vector3 lookAt;

        public StepGameObjectLookAt(GameObject gameobject, Vector3 lookAt) : base(gameobject)
        {
            this.lookAt = lookAt;
        }

        public override void Start()
        {
            // The target's height is replaced with the object's own, so the turn stays level and
            // changes only the heading. The height is read at Start.
            lookAt.y = item.transform.position.y;
            item.transform.LookAt(lookAt);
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

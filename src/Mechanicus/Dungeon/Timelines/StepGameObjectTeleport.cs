/*
 * Sets the item's world position directly in Start, with no tween, and completes on the first
 * Update, in the same Execute call that started it.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectTeleport : StepItem<GameObject>
    {
        private readonly Vector3 position;

        public StepGameObjectTeleport(GameObject gameObject, Vector3 position) : base(gameObject)
        {
            this.position = position;
        }

        public override void Start()
        {
            item.transform.position = position;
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

/*
 * Passes the item to Unity's Destroy in Start and completes on the first Update. Unity carries out
 * the destruction later in the frame, not at the call.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectDestroy : StepItem<GameObject>
    {
        public StepGameObjectDestroy(GameObject gameObject) : base(gameObject)
        {
        }

        public override void Start()
        {
            GameObject.Destroy(item);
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

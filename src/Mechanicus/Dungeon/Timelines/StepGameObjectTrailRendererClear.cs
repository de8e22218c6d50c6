/*
 * Calls Clear on every TrailRenderer on the object and its children, inactive ones included, in
 * Start, removing their current points, then completes on the first Update.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectTrailRendererClear : StepGameObject
    {
        public StepGameObjectTrailRendererClear(GameObject gameObject) : base(gameObject)
        {
        }

        public override void Start()
        {
            TrailRenderer[] renderers = gameObject.GetComponentsInChildren<TrailRenderer>(true);
            foreach (TrailRenderer renderer in renderers)
            {
                renderer.Clear();
            }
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

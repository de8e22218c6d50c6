/*
 * In Start, enables every renderer of type T on the object and its children, inactive ones
 * included because of the true argument, then completes on the first Update.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectRendererEnable<T> : StepGameObject where T : Renderer
    {
        public StepGameObjectRendererEnable(GameObject gameObject) : base(gameObject)
        {
        }

        public override void Start()
        {
            T[] renderers = gameObject.GetComponentsInChildren<T>(true);
            foreach (T renderer in renderers)
        	{
        	    renderer.enabled = true;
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

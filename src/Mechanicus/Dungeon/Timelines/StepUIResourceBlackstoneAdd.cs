/*
 * Adds a number of blackstone to the resource UI from a screen point, with an optional visual
 * effect. The point comes either directly as a viewport position or from a transform.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIResourceBlackstoneAdd : Step
    {
        Vector3 viewportPosition;
        Transform transform;
        readonly int number;
        readonly bool showVfx;
        
        public StepUIResourceBlackstoneAdd(Vector3 viewportPosition, int number, bool showVfx)
        {
            this.viewportPosition = viewportPosition;
            this.number = number;
            this.showVfx = showVfx;
        }
        
        /// <summary>
        /// With a transform, the viewport point is worked out in Start rather than here, so it
        /// follows where the transform is when the step runs.
        /// </summary>
        public StepUIResourceBlackstoneAdd(Transform transform, int number, bool showVfx)
        {
            this.transform = transform;
            this.number = number;
            this.showVfx = showVfx;
        }
        
        public override void Start()
        {
            if (transform != null)
            {
                // Viewport coordinates run from 0 to 1 across the main camera's view. An object at
                // the centre of the view maps to x 0.5 and y 0.5, and z is its distance from the
                // camera.
                viewportPosition = BattleManager.engine3D.containerCamera.mainCamera.WorldToViewportPoint(transform.position);
            }

            UIManager.GetUI<UIResourceBlackstone>().Add(viewportPosition, number, showVfx);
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

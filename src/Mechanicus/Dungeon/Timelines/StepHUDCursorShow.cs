/*
 * Timeline step that shows one world cursor HUD, chosen by index, with position, renderer, look
 * target, offset, scale, color and tile flag all captured at construction, then reports completion
 * on its first Update.
 */
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDCursorShow : Step
    {
        private int index;
        private Vector3 position;
        private NodeRenderer3D nodeRenderer;
        private Vector3 lookAt;
        private Vector3 offset;
        private float scaleFactor;
        private Color color;
        private bool showTile;

        public StepHUDCursorShow(Vector3 position, NodeRenderer3D nodeRenderer, Vector3? lookAt, Vector3 offset, float scaleFactor, Color color, bool showTile = true)
        {
            this.position = position;
            this.nodeRenderer = nodeRenderer;

            // A null look target falls back to the cursor's own position, so callers need not
            // supply one.
            if (lookAt == null)
            {
                this.lookAt = position;
            }
            else
            {
                this.lookAt = lookAt.Value;
            }

            this.offset = offset;
            this.scaleFactor = scaleFactor;
            this.color = color;
            this.showTile = showTile;

        }

        /// <summary>
        /// Must be called before Start; otherwise the cursor at index 0 is used.
        /// </summary>
        public StepHUDCursorShow SetIndex(int index)
        {
            this.index = index;
            return this;
        }

        public override void Start()
        {
            // The argument order differs from the constructor: offset comes before lookAt in this
            // call.
            HUDManager.HUDWorld.GetHud<HUDCursor>(index).Show(position, nodeRenderer, offset, lookAt, scaleFactor, color, showTile);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}

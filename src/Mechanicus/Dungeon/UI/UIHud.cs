/*
 * Keeps a UI element placed over a point in the world. The point is either a Transform that is
 * followed or a fixed position. UpdatePosition projects that point through the linked camera into
 * the anchored coordinates of the parent canvas, and it also records the depth in zIndex unless a
 * fixed value has been set. Each SetTarget overload clears the other source and repositions the
 * element at once; later calls to UpdatePosition are needed to keep following a moving target.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIHud : MonoBehaviour
    {
        [Sirenix.OdinInspector.ShowInInspector]
        private Transform target;
        [Sirenix.OdinInspector.ShowInInspector]
        private Vector3?   position;
        private Camera    linkedCamera;
        private RectTransform canvasRectTransform;
        
        /// <summary>
        /// The Canvas is looked up once, on first use, and then reused; the element must sit under
        /// a Canvas.
        /// </summary>
        private RectTransform CanvasRectTransform
        {
            get
            {
                if (this.canvasRectTransform == null)
                {
                    this.canvasRectTransform = this.GetComponentInParent<Canvas>().GetComponent<RectTransform>();
                }
                return this.canvasRectTransform;
            }
        }

        private bool zIndexOverrided;

        public float zIndex;

        /// <summary>
        /// Once called, SetZIndex ignores all projected depths, so this value is kept from then on.
        /// </summary>
        public void OverrideZIndex(float value)
        {
            this.zIndexOverrided = true;
            this.zIndex          = value;
        }

        public void SetTarget(Transform target, Camera hudCamera)
        {
            this.target      = target;
            this.position = null;
            linkedCamera     = hudCamera;
            UpdatePosition();
        }

        public Transform GetTarget()
        {
            return target;
        }

        public void SetTarget(Vector3 position, Camera hudCamera)
        {
            this.position = position;
            target      = null;
            linkedCamera     = hudCamera;
            UpdatePosition();
        }

        public void UpdatePosition()
        {
            try
            {
                // Nothing happens until a SetTarget overload has given the element a camera.
                if (linkedCamera == null) return;
                Vector2 viewportPosition = Vector2.zero;
                bool isBehind = false;
                if (this.target != null)
                {
                    viewportPosition = this.linkedCamera.WorldToViewportPoint(this.target.position);
                    // The screen-space z is the distance in world units in front of the camera, so
                    // zIndex grows as the point moves further away.
                    this.SetZIndex(this.linkedCamera.WorldToScreenPoint(this.target.position).z);

                    // Compute direction between camera forward and the target position
                    var targetDir = Vector3.Dot(this.linkedCamera.transform.forward, this.target.position - this.linkedCamera.transform.position);
                    // A dot product of zero or less means the point is beside or behind the
                    // camera, where the viewport projection would mirror it onto the screen.
                    if (targetDir <= 0)
                    {
                        isBehind = true;
                    }
                }

                if (position != null)
                {
                    viewportPosition = this.linkedCamera.WorldToViewportPoint(this.position.Value);
                    this.SetZIndex(this.linkedCamera.WorldToScreenPoint(this.position.Value).z);

                    // Compute direction between camera forward and the target position
                    var targetDir = Vector3.Dot(this.linkedCamera.transform.forward, this.position.Value - this.linkedCamera.transform.position);
                    if (targetDir <= 0)
                    {
                        isBehind = true;
                    }
                }

                if (isBehind)
                {
                    // A point behind the camera is sent to viewport (1000000, 1000000), which puts
                    // the element far outside the canvas.
                    viewportPosition = Vector2.one * 1000000F;
                }

                // The viewport's 0 to 1 range becomes offsets from the canvas centre: on a 1920 by
                // 1080 canvas, viewport (0.75, 0.5) gives (480, 0).
                Vector3 newPosition =
                    new Vector3(
                        Mathf.RoundToInt(viewportPosition.x * CanvasRectTransform.sizeDelta.x -
                                         CanvasRectTransform.sizeDelta.x * 0.5f),
                        Mathf.RoundToInt(viewportPosition.y * CanvasRectTransform.sizeDelta.y -
                                         CanvasRectTransform.sizeDelta.y * 0.5f));

                this.GetComponent<RectTransform>().anchoredPosition3D = newPosition;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Any depth is accepted, including negative values for points behind the camera.
        /// </summary>
        private void SetZIndex(float value)
        {
            if (this.zIndexOverrided)
            {
                return;
            }

            this.zIndex = value;
        }
    }
}

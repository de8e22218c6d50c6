/*
 * Keeps a UI element positioned over a world object. Start looks for a camera with the configured
 * tag among the ArkGlobal scene's root objects, falls back to the main camera, and records the
 * target's starting distance. Each LateUpdate projects the target into the canvas and rescales the
 * element by the ratio of that starting distance to the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIFollowWorldTarget : MonoBehaviour
    {
        public string cameraTagName;

        private Camera cameraAttached;
        private RectTransform canvasRectTransform;
        [SerializeField]
        private GameObject target;
        private RectTransform rectTransform;
        private float distanceFromCamera;

        private void Awake()
        {
            rectTransform = GetComponent<RectTransform>();
            // Positions are computed from the size of the parent canvas, so the element has to sit
            // under a Canvas.
            canvasRectTransform = rectTransform.GetComponentInParent<Canvas>().GetComponent<RectTransform>();
        }

        private void Start()
        {

            Scene globalScene = SceneManager.GetSceneByName("ArkGlobal");

            if (globalScene.isLoaded)
            {
                foreach (GameObject go in globalScene.GetRootGameObjects())
                {
                    Camera[] cameras = go.GetComponentsInChildren<Camera>(true);
                    foreach (var camera in cameras)
                    {
                        if (camera.CompareTag(cameraTagName))
                        {
                            cameraAttached = camera;
                            // break leaves only the inner loop, so a matching camera under a later
                            // root replaces this one and the last match wins.
                            break;
                        }
                    }

                }
            }

            if (cameraAttached == null)
            {
                Debug.Log(cameraTagName + " not found");
                cameraAttached = Camera.main;
            }

            // This needs a target and a camera; with no tagged camera and no main camera it
            // throws.
            distanceFromCamera = Vector3.Distance(target.transform.position, cameraAttached.transform.position);
        }

        private void LateUpdate()
        {
            if (cameraAttached == null)
            {
                return;
            }

            Vector2 screenPoint = Vector2.zero;

            // Without a target the point stays at viewport (0, 0), which becomes (-width/2,
            // -height/2) below.
            if (target != null)
            {
                screenPoint = cameraAttached.WorldToViewportPoint(target.transform.position);
            }

            // Viewport coordinates (0 to 1) become canvas-centred units. For example, x 0.75 on a
            // 1920-wide canvas gives 0.75 × 1920 − 960 = 480.
            Vector3 newPosUI = new Vector3(
                Mathf.RoundToInt(screenPoint.x * canvasRectTransform.sizeDelta.x - (canvasRectTransform.sizeDelta.x * 0.5f)),
                Mathf.RoundToInt(screenPoint.y * canvasRectTransform.sizeDelta.y - (canvasRectTransform.sizeDelta.y * 0.5f)),
                0f);

            rectTransform.anchoredPosition3D = newPosUI;

            // Example: 10 units away at start and 5 now gives scale 2. With no target the scale is
            // left as it was.
            if (target != null)
            {
                transform.localScale = Vector3.one * (distanceFromCamera / Vector3.Distance(target.transform.position, cameraAttached.transform.position));
            }

        }

    }
}

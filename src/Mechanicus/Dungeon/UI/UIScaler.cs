/*
 * Moves its RectTransform each frame by a sine drift plus a small offset opposite the mouse.
 */
using UnityEngine;
using DG.Tweening;

namespace Mechanicus.Dungeon.UI
{
    public class UIScaler : MonoBehaviour
    {
        private RectTransform rectTransform;

        private static float mouseOffsetMax = 0.5f;
        private static float timeOffsetMax = 2;

        void Awake()
        {
            rectTransform = GetComponent<RectTransform>();
        }

        void Update()
        {
            float mousePosPreX;
            // Maps the cursor to -1 at the left edge, 0 at the center and 1 at the right edge. At
            // the right edge the offset below is -1 * 1 * 0.5 = -0.5.
            mousePosPreX = (UnityEngine.Input.mousePosition.x - Screen.width * 0.5f) / (Screen.width * 0.5f);
            float mousePosPreY;
			mousePosPreY = (UnityEngine.Input.mousePosition.y - Screen.height * 0.5f) / (Screen.height * 0.5f);
			

			Vector2 mouseOffset = new Vector2(-1 * mousePosPreX * mouseOffsetMax, -1 * mousePosPreY * mouseOffsetMax);

			rectTransform.anchoredPosition = new Vector2(timeOffsetMax * Mathf.Sin(Time.time) + mouseOffset.x, timeOffsetMax * Mathf.Sin(Time.time) + mouseOffset.y);
        }

    }
}

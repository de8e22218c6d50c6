/*
 * Draws the current tactical points as a row of instantiated bar segments and tracks a preview
 * state. Show destroys the existing segments and lays out one prefab per point. The preview
 * methods switch the state between NONE and PREVIEW unless it is COLLECT, and Hide resets it to
 * NONE.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDTacticalPointBar : HUDElement
    {
        private enum STATE
        {
            NONE,
            PREVIEW,
            COLLECT
        }

        private STATE state;

        [SerializeField]
        public GameObject prefabTacticalPointItem = null;

        [SerializeField]
        private GameObject container = null;

        public override void Hide()
        {
            state   = STATE.NONE;

            gameObject.SetActive(false);
        }

        public void Show(int valueCurrent)
        {
            gameObject.SetActive(true);

            int spaceX = 4;

            // Unity's Destroy is deferred to the end of the frame, so old segments still exist
            // while new ones are added. They do not shift the new ones, because each position is
            // set explicitly.
            foreach (Transform child in container.transform)
            {
                Destroy(child.gameObject);
            }

            float width = 16f;

            for (int i = 0; i < valueCurrent; i++)
            {
                GameObject go = Instantiate(prefabTacticalPointItem);
                go.transform.SetParent(container.transform);
                go.transform.localPosition  = Vector3.zero;
                go.transform.localScale     = Vector3.one;

                Image img = go.GetComponent<Image>();
                img.rectTransform.sizeDelta = new Vector2(width, img.rectTransform.sizeDelta.y);

                // Segments are 16 wide with 4 of spacing, so point i sits at i times 20: 0, 20,
                // 40.
                img.rectTransform.anchoredPosition  = new Vector2(i * (width + spaceX), 0f);
            }
        }

        public void ShowPreviewCollectable()
        {
            if (state == STATE.COLLECT)
            {
                return;
            }

            state   = STATE.PREVIEW;
        }

        public void HidePreviewCollectable()
        {
            if (state == STATE.COLLECT)
            {
                return;
            }

            state   = STATE.NONE;
        }
    }
}

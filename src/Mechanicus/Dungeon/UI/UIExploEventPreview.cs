/*
 * Clickable marker for one dungeon event. Show binds the event, shows a generic localized label
 * only when the event has an infobox name, pops the scale from 0.75 to 1 over 0.25 s, and hides
 * the rollover effect. The Button's interactable flag gates both the click dispatch to
 * InputEvents.OnEventTriggered and the rollover effect on hover.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIExploEventPreview : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public Entities.INodeDungeonEvent nodeEvent;

        [SerializeField] private Button button = null;

        [SerializeField] private TMPro.TextMeshProUGUI txtEventName = null;

        [SerializeField] private GameObject vfxRollover = null;

        public void Show(Entities.INodeDungeonEvent nodeEvent)
        {
            this.nodeEvent = nodeEvent;
            gameObject.SetActive(true);

            // Show overwrites the serialized reference with the Button on this object;
            // Interactable, OnClick and the pointer handlers all read this field.
            button = GetComponent<Button>();

            if (string.IsNullOrEmpty(nodeEvent.GetDungeonEvent().infoboxName))
            {
                txtEventName.gameObject.SetActive(false);
            }
            else
            {
                txtEventName.gameObject.SetActive(true);
                // Every event gets the same localized label; the infobox name only decides whether
                // the label is visible.
                txtEventName.text = I2.Loc.ScriptLocalization.Update1.Glyph_Event_Name;
            }

            transform.localScale = Vector3.one * 0.75f;
            transform.DOScale(Vector3.one, 0.25f).OnComplete(() =>
            {
            });

            vfxRollover.gameObject.SetActive(false);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Interactable(bool value)
        {
            button.interactable = value;
        }

        public void OnClick()
        {
            // A click on a non-interactable marker is ignored, and the event is not dispatched.
            if (!button.interactable) return;
            InputEvents.OnEventTriggered.Dispatch(nodeEvent);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Hover effects are also suppressed while the button is not interactable.
            if (!button.interactable) return;
            vfxRollover.gameObject.SetActive(true);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (!button.interactable) return;
            vfxRollover.gameObject.SetActive(false);
        }
    }
}

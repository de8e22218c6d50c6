/*
 * Plays FMOD one-shots, attached to this object, for pointer events on a Unity Button. A click
 * plays clickEvent when the button is interactable and clickDisabledEvent otherwise. Enter and
 * exit sounds play only while it is interactable. RequireComponent keeps a Button on the object,
 * and Start caches it for the handlers.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ZenveVik.Utils.Fmod
{
    [RequireComponent(typeof(Button))]
    public class UIButtonSound : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField, DrawWithUnity, EventRef()]
        private string clickEvent;
        
        [SerializeField, DrawWithUnity, EventRef()]
        private string clickDisabledEvent;

        [SerializeField, DrawWithUnity, EventRef()]
        private string exitEvent;
        
        [SerializeField, DrawWithUnity, EventRef()]
        private string enterEvent;
        
        private Button button;

        private void Start()
        {
            this.button = GetComponent<Button>();
        }

        private void PlayOneShot(string ev)
        {
            // Skips empty names, so leaving any sound field blank silences that event.
            if (ev.Length > 0) this.gameObject.SafePlayOneShotAttached(ev);
        }
        
        /// <summary>
        /// Implemented explicitly, so only the EventSystem's interface call reaches it, not
        /// ordinary calls on the class.
        /// </summary>
        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
            if (this.button.interactable)
            {
                PlayOneShot(this.clickEvent);
            }
            else
            {
                PlayOneShot(this.clickDisabledEvent);
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (this.button.interactable)
            {
                PlayOneShot(this.enterEvent);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (this.button.interactable)
            {
                PlayOneShot(this.exitEvent);
            }
        }
    }
}

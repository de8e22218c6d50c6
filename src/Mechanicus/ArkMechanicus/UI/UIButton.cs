/*
 * Tracks a button's look through five states and passes each accepted change to a subclass's
 * RefreshState to draw. Unity pointer events, Select, UnSelect and Enable all go through SetState.
 * SetState ignores changes while the Button is not interactable or the button is selected, so
 * Select and Enable(false) hold their look until UnSelect or Enable(true). Awake starts the button
 * unselected and interactable, OnDisable clears selection, and OnEnable drops a leftover
 * highlight.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(Button))]
    public abstract class UIButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        #region data
        protected enum STATE
        {
            NORMAL = 0,
            HIGHLIGHTED = 1,
            PRESSED = 2,
            SELECTED = 3,
            DISABLED = 4
        }
        #endregion
        public bool IsSelected { get; private set; }

        /// <summary>
        /// The last accepted state; only OnEnable reads it, and it keeps its old value whenever
        /// SetState drops a change.
        /// </summary>
        private STATE state;
        private Button button;
        public Button Button
        {
            get
            {
                // RequireComponent keeps a Button on this GameObject, so the lazy lookup finds it;
                // Unity's == null is also true for a destroyed Button, which triggers a new
                // lookup.
                if (button == null)
                {
                    button = GetComponent<Button>();
                }
                return button;
            }
            set { button = value; }
        }
        #region MonoBehaviour
        private void Awake()
        {
            UnSelect();
            // Sets interactable to true, so a Button left non-interactable in the inspector
            // becomes usable at Awake.
            Enable(true);
        }

        private void OnEnable()
        {
            // Only a stale highlight is reset; a stored PRESSED, SELECTED or DISABLED is left as
            // is.
            if (state == STATE.HIGHLIGHTED)
            {
                SetState(STATE.NORMAL);
            }
        }

        private void OnDisable()
        {
            UnSelect();
        }
        #endregion
        #region publics
        public void UnSelect()
        {
            IsSelected = false;
            SetState(STATE.NORMAL);
        }

        public void Select()
        {
            SetState(STATE.SELECTED);
            IsSelected = true;
        }

        public void Enable(bool value)
        {
            // Cleared first so that the IsSelected guard in SetState does not drop the NORMAL or
            // DISABLED that follows.
            IsSelected = false;
            if (value)
            {
                // Made interactable before NORMAL is set, otherwise the interactable guard would
                // drop it.
                Button.interactable = true;
                SetState(STATE.NORMAL);
            }
            else
            {
                // DISABLED is sent while the Button is still interactable so that it gets drawn;
                // if the Button was already non-interactable, the change is dropped and
                // RefreshState is not called.
                SetState(STATE.DISABLED);
                Button.interactable = false;
            }
        }
        #endregion
        #region privates
        /// <summary>
        /// Changes are dropped while the button cannot be used or is selected, so pointer events
        /// cannot override SELECTED or DISABLED. This is also why UnSelect clears IsSelected
        /// before calling here, and Select sets it only after.
        /// </summary>
        private void SetState(STATE state)
        {
            if (!Button.interactable)
            {
                return;
            }
            if (IsSelected)
            {
                return;
            }
            this.state = state;
            RefreshState(this.state);
        }

        /// <summary>
        /// Called only for changes that pass both guards in SetState, with the state just stored.
        /// </summary>
        protected abstract void RefreshState(STATE state);
        #endregion
        #region EventMethods
        public void OnPointerEnter(PointerEventData eventData)
        {
            SetState(STATE.HIGHLIGHTED);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            SetState(STATE.NORMAL);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            SetState(STATE.PRESSED);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // Returns to NORMAL even if the pointer is still over the button; Unity's input module
            // sends the click after the up, and the click restores HIGHLIGHTED.
            SetState(STATE.NORMAL);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            SetState(STATE.HIGHLIGHTED);
        }
        #endregion
    }
}

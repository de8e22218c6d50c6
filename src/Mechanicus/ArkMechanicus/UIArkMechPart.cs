/*
 * Base class for ark UI panels: each time the object is enabled, it either shows or hides its
 * content depending on autoDisplay. Subclasses override Display and Hide to animate the change.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{

    public class UIArkMechPart : MonoBehaviour
    {
        public bool autoDisplay;
        public RectTransform rtrContent;

        #region Unity Message
        private void Start()
        {
        }
        /// <summary>
        /// Runs on every activation, so re-enabling a panel replays a subclass's Display animation.
        /// </summary>
        private void OnEnable()
        {
            if (autoDisplay)
            {
                Display();
            }
            else
            {
                Hide();
            }
        }
        #endregion

        #region Public Function
        public virtual void Display()
        {
            rtrContent.gameObject.SetActive(true);
        }
        public virtual void Hide()
        {
            rtrContent.gameObject.SetActive(false);
        }
        #endregion
    }
}

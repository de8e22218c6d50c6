/*
 * A message window that shows a title and text given to Setup, with no open or close animation.
 * Its validate button calls the callback passed to Setup.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window
{
    public class UIWindowInfo : UIWindow
    {
        [SerializeField]
        private TextMeshProUGUI txtTitle;
        [SerializeField]
        private TextMeshProUGUI txtMessage;
        private System.Action onCancel;
        private System.Action onValidate;

        /// <summary>
        /// The texts are written immediately, so Setup works before or after opening. A null
        /// onValidate makes the button do nothing.
        /// </summary>
        public void Setup(string title, string message, System.Action onValidate)
        {
        
            txtTitle.text = title;
            txtMessage.text = message;
            this.onValidate = onValidate;
        }

        protected override void BeforeOpen()
        {
        
        }

        protected override void AfterOpen()
        {
        
        }

        protected override IEnumerator BeforeClose()
        {
            yield break;
        }

        protected override void AfterClose()
        {
        
        }

        public void BtnValidate()
        {
        
            if(onValidate != null) onValidate();
        }
    }
}

/*
 * Shows a title and message, and forwards its Cancel and Validate buttons to the actions given in
 * Setup. Its hooks add nothing, so it opens and closes with UIWindow's default sequence.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Mechanicus.UI.Window {
    public class UIWindowWarning : UIWindow {
        [SerializeField]
        private TMPro.TextMeshProUGUI txtTitle;

        [SerializeField]
        private TMPro.TextMeshProUGUI txtMessage;

        private Action onCancel;

        private Action onValidate;

        /// <summary>
        /// Replaces both texts and both callbacks on each call. A null callback leaves its button
        /// doing nothing.
        /// </summary>
        public void Setup(string title, string message, Action onCancel, Action onValidate)
        {
            txtTitle.text = title;
            txtMessage.text = message;
            this.onCancel = onCancel;
            this.onValidate = onValidate;
        }

        protected override void BeforeOpen() { }
        protected override void AfterOpen() { }
        protected override IEnumerator BeforeClose() { yield break; }
        protected override void AfterClose() { }

        public void BtnCancel()
        {
            onCancel?.Invoke();
        }

        public void BtnValidate()
        {
            onValidate?.Invoke();
        }
    }
}

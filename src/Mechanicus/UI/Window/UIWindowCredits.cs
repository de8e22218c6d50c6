/*
 * A credits window with no open or close animation. Setup stores a window manager and a close
 * callback, and the close button only calls that callback, doing nothing when none was given.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.UI;

namespace Mechanicus.UI.Window
{
    public class UIWindowCredits : UIWindow
    {
        private UIWindowManager windowManager;
        private System.Action onClose;

        public void Setup(UIWindowManager windowManager, System.Action onClose)
        {
            this.windowManager = windowManager;
            this.onClose = onClose;
        }

        protected override void BeforeOpen()
        {
        
        }

        protected override void AfterOpen()
        {
        
        }

        protected override IEnumerator BeforeClose()
        {
            // yield break makes the close transition finish at once.
            yield break;
        }

        protected override void AfterClose()
        {
        
        }

        public void BtnClose()
        {
            if (onClose != null)
            {
                onClose();
            }
        
        
        }
    }
}

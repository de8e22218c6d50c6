/*
 * Base class for windows shown and hidden through coroutines. Open sets the flag, runs BeforeOpen,
 * activates the object and runs AfterOpen, then finishes at once. Close waits for the subclass's
 * BeforeClose coroutine, deactivates the object, runs AfterClose and fires onClose.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Mechanicus.UI.Window {
    public abstract class UIWindow : MonoBehaviour {
        public Action onClose;

        protected bool isOpened;

        public virtual void Initialize()
        {
            gameObject.SetActive(false);
        }

        public virtual IEnumerator Open()
        {
            isOpened = true;
            BeforeOpen();
            gameObject.SetActive(true);
            AfterOpen();
            yield break;
        }

        public virtual IEnumerator Close()
        {
            isOpened = false;
            // BeforeClose runs as a coroutine on this window while it is still active, so a
            // subclass can finish a closing step before the object is hidden. Unity cannot start
            // coroutines on an inactive object.
            yield return StartCoroutine(BeforeClose());
            gameObject.SetActive(false);
            AfterClose();

            if (onClose != null) {
                onClose();
            }
            // Cleared after invoking, so the callback serves one close only and must be set again
            // for the next.
            onClose = null;
        }

        protected abstract void BeforeOpen();
        protected abstract void AfterOpen();
        protected abstract IEnumerator BeforeClose();
        protected abstract void AfterClose();
    }
}

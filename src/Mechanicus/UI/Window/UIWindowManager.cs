/*
 * Keeps at most one window open. Because the manager is a plain serialized class, it uses the
 * container object to run its coroutines. Opening a window first closes the current one, then
 * shows a dimming background blocker and a foreground blocker. The foreground blocker stays up
 * until the window's Open finishes, so input is blocked during the transition. Open and Close both
 * stop every coroutine on the container, so a new request cancels any sequence still running. Only
 * a manual Close invokes the callback given to Initialize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window {
    [Serializable]
    public class UIWindowManager {
        [SerializeField]
        private UIWindowContainer windowContainer;

        [SerializeField]
        private GameObject backgroundUiBlocker;

        [SerializeField]
        private GameObject foregroundUiBlocker;

        private UIWindow current;

        private Action onClose;

        private List<UIWindow> windows = new List<UIWindow>();

        public void Initialize(Action onClose = null)
        {
            // Both blockers start hidden: the background one through its delayed fade-out, the
            // foreground one at once.
            UiBlockerSetActive(backgroundUiBlocker, false, true);
            UiBlockerSetActive(foregroundUiBlocker, false, false);

            // Without a container, no windows are registered and onClose is left unset.
            if (windowContainer == null) { return; }

            // All children window must call 'AddWindow'
            UIWindow[] children = windowContainer.GetComponentsInChildren<UIWindow>(true);
            foreach (UIWindow child in children) {
                AddWindow(child);
                child.Initialize();
            }

            this.onClose = onClose;
        }

        private void AddWindow(UIWindow window)
        {
            windows.Add(window);
        }

        /// <summary>
        /// Returns the first registered window assignable to T, subclasses included, or null when
        /// none match.
        /// </summary>
        public T GetWindow<T>() where T : UIWindow
        {
            foreach (UIWindow window in windows) {
                T castedWindow = window as T;
                if (castedWindow != null) {
                    return castedWindow;
                }
            }

            return null;
        }

        public T Open<T>() where T : UIWindow
        {
            // When no window of type T exists, null reaches Open, which still closes the current
            // window and returns null.
            return Open(GetWindow<T>()) as T;
        }

        public UIWindow Open(UIWindow window)
        {
            windowContainer.StopAllCoroutines();
            windowContainer.StartCoroutine(CrtOpen(window));
            return window;
        }

        private IEnumerator CrtOpen(UIWindow window)
        {
            yield return CrtClose();
            if (window == null) { yield break; }

            current = window;
            UiBlockerSetActive(backgroundUiBlocker, true);
            UiBlockerSetActive(foregroundUiBlocker, true, false);
            yield return null; // We need to wait for background UiBlocker to display, otherwise animation can't be played
            yield return current.Open();
            // The foreground blocker lifts only after the window's Open has finished.
            UiBlockerSetActive(foregroundUiBlocker, false, false);
        }

        public void Close()
        {
            windowContainer.StopAllCoroutines();
            windowContainer.StartCoroutine(CtrManualClose());
        }

        private IEnumerator CtrManualClose()
        {
            yield return windowContainer.StartCoroutine(CrtClose());
            // Runs only for a manual close, not for the close that starts every open.
            onClose?.Invoke();
        }

        private IEnumerator CrtClose()
        {
            UiBlockerSetActive(foregroundUiBlocker, true, false);
            yield return null; // We need to wait for foreground UiBlocker to display, otherwise animation can't be played

            // current is cleared before waiting, so the manager holds no current window while that
            // one is closing.
            UIWindow currentWindow = current;
            current = null;
            if (currentWindow != null) {
                yield return windowContainer.StartCoroutine(currentWindow.Close());
            }

            UiBlockerSetActive(backgroundUiBlocker, false);
            UiBlockerSetActive(foregroundUiBlocker, false, false);
        }

        private void UiBlockerSetActive(GameObject uiBlocker, bool active, bool animate = true)
        {
            if (uiBlocker == null) { return; }

            Image image = uiBlocker.GetComponent<Image>();
            // Without an Image, or with animate off, the blocker is toggled immediately.
            if (image == null || !animate) {
                uiBlocker.SetActive(active);
                return;
            }

            if (active) {
                uiBlocker.SetActive(true);

                // Killing a pending fade-out also drops its OnComplete, so a show right after a
                // hide keeps the object active.
                image.DOKill();
                image.DOFade(0.72f, 0.5f).SetEase(Ease.InSine);
            } else {
                image.DOKill();
                // Fades to zero over 0.5 s after a 0.2 s delay, and deactivates the object only
                // once that fade completes.
                image.DOFade(0, 0.5f).SetDelay(0.2f).SetEase(Ease.InSine).OnComplete(() => { uiBlocker.SetActive(false); });
            }
        }
    }
}

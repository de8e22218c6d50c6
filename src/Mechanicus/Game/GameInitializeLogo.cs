/*
 * Shows the startup logo for a set number of seconds, then fades it out and calls back. Begin
 * shows the logo and skip hint and waits duration seconds before End. Pressing Escape while
 * started stops the coroutines started on this component and runs End early. End clears isStarted
 * first, so a second Escape during the one-second fade does not start it again.
 */
using DG.Tweening;
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace Mechanicus.Game
{
    public class GameInitializeLogo : SerializedMonoBehaviour
    {
        [SerializeField]
        private CanvasGroup container = null;

        [SerializeField]
        private CanvasGroup skip = null;

        [SerializeField]
        private float duration = 0;

        private Action onEnd = null;

        [ShowInInspector]
        private bool isStarted = false;

        public void Initialize()
        {
            container.gameObject.SetActive(false);
            skip.gameObject.SetActive(false);
        }

        public IEnumerator Begin(Action onEnd)
        {
            this.onEnd = onEnd;
            isStarted = true;
            container.gameObject.SetActive(true);
            skip.gameObject.SetActive(true);

            skip.alpha = 1;

            yield return new WaitForSeconds(duration);
            yield return StartCoroutine(End());
        }

        void Update()
        {
            if (!isStarted)
            {
                return;
            }

            if (Input.GetKeyUp(KeyCode.Escape))
            {
                StopAllCoroutines();
                StartCoroutine(End());
            }
        }

        private IEnumerator End()
        {
            isStarted = false;

            // onEnd fires only after this fade completes, not at the moment the skip key is
            // pressed.
            yield return container.DOFade(0, 1).WaitForCompletion();

            if (onEnd != null)
            {
                onEnd();
            }
        }
    }
}

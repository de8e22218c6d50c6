/*
 * Plays the intro video and calls back when it ends or is skipped. Initialize hides the overlay,
 * scales the video's audio by the master and music volume settings and starts preparing the clip.
 * Begin waits until the player is prepared, routes its texture to a RawImage and plays it until
 * the loop point is reached. End runs after playback or on Escape; it restores the cursor, fades a
 * black overlay to opaque, then hides the container before invoking the callback.
 */
using DG.Tweening;
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System.Collections;
using Mechanicus.Config;

namespace Mechanicus.Game
{
    public class GameInitializeVideo : SerializedMonoBehaviour
    {
        [SerializeField]
        private GameObject container = null;

        [SerializeField]
        private CanvasGroup skip = null;

        [SerializeField]
        private VideoPlayer videoPlayer = null;
        [SerializeField]
        private VideoClip videoDefault = null;
        [SerializeField]
        private VideoClip videoLinux = null;

        private RawImage videoRawImage;
        [SerializeField]
        private Image blackFade = null;

        private Action onEnd = null;

        [ShowInInspector]
        private bool isStarted = false;
        private bool clipStopped;

        public void Initialize()
        {
            container.SetActive(false);
            blackFade.color = new Color(0, 0, 0, 0);
            skip.gameObject.SetActive(false);

            clipStopped = false;
            videoRawImage = videoPlayer.GetComponent<RawImage>();

            videoPlayer.clip = videoDefault;


            videoPlayer.clip = videoLinux;

            AudioSource audioSource = videoPlayer.GetComponent<AudioSource>();
            // Both settings multiply the clip's own volume, so 1 * 0.8 * 0.5 gives 0.4.
            audioSource.volume = audioSource.volume * GameConfigSettings.VolumeMaster * GameConfigSettings.VolumeMusic;

            // loopPointReached fires when playback reaches the end of the clip, and the flag
            // releases the wait in Begin.
            videoPlayer.loopPointReached += (vp) =>
            {
                clipStopped = true;
            };
            videoPlayer.Prepare();
        }

        public IEnumerator Begin(Action onEnd)
        {
            this.onEnd = onEnd;
            isStarted = true;
            container.SetActive(true);

            Cursor.visible = false;

            // This also stops waiting if the player has been destroyed, in which case the
            // coroutine ends without calling End or onEnd.
            yield return new WaitUntil(() => (videoPlayer == null) ? true : videoPlayer.isPrepared == true);

            if (videoPlayer == null)
            {
                yield break;
            }

            skip.gameObject.SetActive(true);

            skip.alpha = 1;

            videoRawImage.texture = videoPlayer.texture;
            videoRawImage.color = Color.white;

            videoPlayer.Play();
            yield return new WaitUntil(() => clipStopped);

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
            Cursor.visible = true;

            // The container is deactivated only after the screen is fully black.
            yield return blackFade.DOFade(1, 1).WaitForCompletion();

            container.SetActive(false);

            if (onEnd != null)
            {
                onEnd();
            }
        }
    }
}

/*
 * Runs the loading screen and the switch between game states. GoTo starts a coroutine that does
 * the switch in order. It fades the screen in and unloads the current state's scenes one at a
 * time. It then sets the new GameStateConfig.Current, loads the new scenes additively, picks the
 * active scene, waits some frames and may fade out. Show and Hide fade the CanvasGroup with
 * DOTween and toggle the container.
 */
using Mechanicus.Config;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace Mechanicus.Dungeon.UI
{
    public class UILoading : MonoBehaviour
    {
        public static UILoading Instance;


        [SerializeField]
        private CanvasGroup canvasGroup;

        [SerializeField]
        private GameObject container;
        
        private void Awake()
        {
            // Each Awake overwrites the static reference; the container starts hidden.
            Instance = this;
            container.gameObject.SetActive(false);
        }

        public void Show(float duration = 0f, Func<IEnumerator> callback = null)
        {
            container.gameObject.SetActive(true);
            // A zero or negative duration shows the screen at full opacity at once and never runs
            // the callback. Any positive duration fades over a fixed half second, then starts the
            // callback coroutine on this component.
            if(duration <= 0f)
            {
                canvasGroup.alpha = 1f;
                return;
            }

            // Killing without completing drops a running fade, so a pending Hide's OnComplete
            // cannot switch the container off during this show.
            canvasGroup.DOKill(false);
            canvasGroup.alpha = 0f;
            canvasGroup.DOFade(1f, 0.5f).OnComplete(delegate ()
            {
                if(callback != null)
                {
                    StartCoroutine(callback());
                }
            });
        }

        public void Hide(float duration)
        {
            container.gameObject.SetActive(true);
            if(duration <= 0f)
            {
                container.gameObject.SetActive(false);
                return;
            }

            canvasGroup.DOKill(false);            
            canvasGroup.DOFade(0f, 0.5f).OnComplete(delegate ()
            {
                container.gameObject.SetActive(false);
            });
        }

        public void GoTo(GameStateConfig.State to, Action onUnloaded = null)
        {
            StartCoroutine(CrtGoTo(to, onUnloaded));
        }

        private IEnumerator CrtGoTo(GameStateConfig.State to, Action onUnloaded)
        {
            Show(0.3f);
            yield return new WaitForSeconds(0.3f);

            foreach(string scene in GameStateConfig.Current.GetUnloadScenes())
            {
                if(string.IsNullOrEmpty(scene))
                {
                    continue;
                }

                // If UnloadSceneAsync throws, task stays null and the wait loop is skipped for
                // that scene.
                AsyncOperation task = null;
                try
                {
                    task = SceneManager.UnloadSceneAsync(scene);
                }
                catch(Exception)
                {
                }

                while(task != null && !task.isDone)
                {
                    yield return 0f;
                }
            }

            // Current changes after unloading and before onUnloaded, so the callback already sees
            // the new state.
            GameStateConfig.Current = to;
            if(onUnloaded != null)
            {
                onUnloaded();
            }

            foreach(string scene in to.GetLoadScenes())
            {
                if(string.IsNullOrEmpty(scene))
                {
                    continue;
                }

                AsyncOperation task = SceneManager.LoadSceneAsync(scene, LoadSceneMode.Additive);

                while(task != null && !task.isDone)
                {
                    yield return 0f;
                }
            }

            // The state's active scene must be among the loaded ones by now for GetSceneByName to
            // find it.
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(to.GetActiveScene()));

            // Yields one frame per count. For example, 3 lets the new scenes run three frames
            // before any fade-out.
            for(int i = 0; i < to.GetNbWaitFrameAfterLoading(); i++)
            { 
                yield return 0;
            }

            if(to.AutomaticallyHideLoadingScreen())
            {
                Hide(1f);
            }
        }
    }
}

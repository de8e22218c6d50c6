/*
 * Plays the warp-travel intro cutscene. OnInitialize hides every element. OnBegin runs the timed
 * sequence: two centred texts over black, then seventeen log entries revealed through Spawn with
 * camera shakes at shrinking intervals, then a closing text. OnEnd fades to black and restores the
 * hidden, transparent starting state. The log list is shared: OnInitialize orders it and Spawn
 * reads it by index.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils.Fmod;
using ZenveVik.AssetLibrary;
using DG.Tweening;
using ZenveVik.Engine3D;
using Mechanicus.ArkMechanicus.Libraries;
using UnityEngine;
using UnityEngine.UI;
using ZenveVik.Utils;


namespace Mechanicus.Cutscenes
{
    public class IntroTravelWarp : SequenceClipIntroSequence
    {
        [SerializeField]
        private GameObject part1;
        [SerializeField]
        private Text txtSyncShip;
        [SerializeField]
        private Text txtStateTravel;
        [SerializeField]
        private Text txtLeave;
        [SerializeField]
        private Image bg;
        [SerializeField]
        private Image fade;
        [SerializeField]
        private CameraShake gameCameraShaker;
        /// <summary>
        /// Created in OnInitialize, started once the background fades out in OnBegin, and stopped
        /// in OnEnd.
        /// </summary>
        private FmodEventInstance ambWarp;
        [SerializeField]
        private List<Transform> trLogContainers;
        [SerializeField]
        private GameObject logsContainer;

        protected override void OnInitialize()
        {
            // Both overlays start fully transparent. OnBegin makes bg opaque, and OnEnd uses fade
            // for its fade-out.
            bg.color = new Color(0, 0, 0, 0);
            fade.color = new Color(0, 0, 0, 0);
            ambWarp = new FmodEventInstance("event:/Ambiance/M_Amb_Cinématique_WARP_OneShot");

            part1.SetActive(false);
            txtSyncShip.gameObject.SetActive(false);
            txtStateTravel.gameObject.SetActive(false);
            txtLeave.gameObject.SetActive(false);

            foreach (var log in trLogContainers)
            {
                log.gameObject.SetActive(false);
            }
            // Shuffle runs after every entry is hidden, and Spawn later reveals entries by index,
            // so they appear in whatever order this leaves.
            trLogContainers.Shuffle();
        }

        protected override IEnumerator OnBegin()
        {
            part1.SetActive(true);
            bg.color = new Color(0, 0, 0, 1);

            gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_02");
            FmodConfig.StartMusic(AssetLibrary.Get<ArkSoundLibrary>().musicIntro, 3);

            yield return StartCoroutine(DisplayTextCenter(txtSyncShip));
            
            gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_03");

            
            yield return StartCoroutine(DisplayTextCenter(txtStateTravel));

            // The background is deactivated only when the 0.25 s fade finishes, so the fade stays
            // visible. It is reactivated before the closing fade-in.
            bg.DOFade(0f, 0.25f).OnComplete(() => bg.gameObject.SetActive(false));
            gameCameraShaker.gameObject.SetActive(true);
            ambWarp.Start();
            yield return new WaitForSeconds(1f);
            
            logsContainer.SetActive(true);
            
            // Spawn indexes trLogContainers by i, so the list needs at least 17 entries. The waits
            // shrink in steps: entries 0-2 wait 1 s, 3-5 wait 0.5 s, 6-8 wait 0.25 s and 9-16 wait
            // 0.1 s.
            for (int i = 0; i < 17; i++)
            {
                yield return StartCoroutine(Spawn(i));
                // The integer overload of Random.Range excludes its upper bound, so the argument
                // is 1, 2 or 3.
                gameCameraShaker.Shake(Random.Range(1, 4));
                if (i < 3)
                {
                    yield return new WaitForSeconds(1f);
                }
                else if (i < 6)
                {
                    yield return new WaitForSeconds(0.5f);
                }
                else if (i < 9)
                {
                    yield return new WaitForSeconds(0.25f);
                }
                else
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
            
            gameCameraShaker.gameObject.SetActive(false);
            logsContainer.SetActive(false);

            bg.gameObject.SetActive(true);
            bg.DOFade(1f, 1f);

            yield return new WaitForSeconds(1f);
            gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_04");
            yield return StartCoroutine(DisplayTextCenter(txtLeave));
        }

        /// <summary>
        /// Reveals one entry by flying it out from its parent's origin. The entry's local position
        /// is saved, snapped to zero, and tweened back over 0.25 s, and the coroutine ends when
        /// that move completes.
        /// </summary>
        private IEnumerator Spawn(int i)
        {
            var trLog = trLogContainers[i];
            trLog.gameObject.SetActive(true);

            var log = trLog.GetComponent<IntroTravelWarpLog>();
            if (log != null)
            {
                log.gameObject.SafePlayOneShotAttached(log.fmodEvent);
            }

            var trPosition = trLog.localPosition;
            trLog.localPosition = Vector3.zero;
            trLog.GetComponentInChildren<Text>().color = Color.red;
            // A loop count of -1 repeats the yoyo indefinitely, so the red text keeps pulsing
            // between full and half opacity.
            trLog.GetComponentInChildren<Text>().DOFade(0.5f, 0.25f).SetLoops(-1, LoopType.Yoyo);
            yield return trLog.DOLocalMove(trPosition, 0.25f).WaitForCompletion();
        }

        protected override IEnumerator OnEnd()
        {
            ambWarp.Stop();
            part1.gameObject.SetActive(false);
            // The overlay reaches full black before both alphas are reset to zero, back to the
            // state OnInitialize sets.
            yield return fade.DOFade(1f, 0.5f).WaitForCompletion();
            fade.color = new Color(0, 0, 0, 0);
            bg.color = new Color(0, 0, 0, 0);

            part1.SetActive(false);
            foreach (var log in trLogContainers)
            {
                log.gameObject.SetActive(false);
            }
            txtSyncShip.gameObject.SetActive(false);
            txtStateTravel.gameObject.SetActive(false);
            txtLeave.gameObject.SetActive(false);
        }

        protected override void OnDestroyed()
        {
            base.OnDestroyed();
        }
    }
}

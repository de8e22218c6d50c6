/*
 * Plays a three-part introductory text cutscene and pauses after each part for a click. For each
 * IntroductionText, OnBegin plays it, waits until it finishes, fades in the continue prompt, and
 * waits for the click. OnUpdate turns a mouse release into either a skip of the playing text or
 * the click that ends that wait, and it coordinates with OnBegin through canClickToContinue. OnEnd
 * fades to black, ends the texts and makes sure the ambience loop is running.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Libraries;
using ZenveVik.Utils.Fmod;
using ZenveVik.AssetLibrary;
using Mechanicus.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Mechanicus.Cutscenes
{
    public class IntroWarhammerText1 : SequenceClipIntroSequence
    {
        [SerializeField]
        private IntroductionText w40kIntro1;
        [SerializeField]
        private IntroductionText w40kIntro2;
        [SerializeField]
        private IntroductionText w40kIntro3;
        [SerializeField]
        private TextMeshProUGUI txtClicToContinue;
        [SerializeField]
        private Image fade;

        /// <summary>
        /// OnBegin sets this to true to wait for a click. It stays blocked until OnUpdate clears
        /// the flag on the next mouse release.
        /// </summary>
        private bool canClickToContinue;

        /// <summary>
        /// Set once DelaySoundLoop starts the ambience loop, so OnEnd starts the loop only if that
        /// has not happened yet.
        /// </summary>
        private bool introMusicLoopPlaying = false;

        protected override void OnInitialize()
        {
            
            fade.color = new Color(0, 0, 0, 0);
            // Only the alpha is zeroed, which keeps the prompt's own colour for the fade-ins.
            txtClicToContinue.color = new Color(txtClicToContinue.color.r, txtClicToContinue.color.g, txtClicToContinue.color.b, 0);
            
            w40kIntro1.gameObject.SetActive(false);
            w40kIntro2.gameObject.SetActive(false);
            w40kIntro3.gameObject.SetActive(false);
            txtClicToContinue.gameObject.SetActive(false);

            canClickToContinue = false;
            musicCinematicTxt = new FmodEventInstance("event:/Music/M_Music_Cinematique_TEXTE_intro_Empereur");
            musicCinematicTxtLoop = new FmodEventInstance("event:/Ambiance/AMB_sfx_Menu_Intro");
        }

        protected override IEnumerator OnBegin()
        {
            musicCinematicTxt.Start();
            StartCoroutine(DelaySoundLoop());

            w40kIntro1.gameObject.SetActive(true);
            // Play runs as a coroutine on the text's own component, and OnBegin only polls
            // IsPlaying to learn when it is done.
            w40kIntro1.StartCoroutine(w40kIntro1.Play());
            
            yield return new WaitUntil(() => !w40kIntro1.IsPlaying());
            
            txtClicToContinue.gameObject.SetActive(true);
            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(1, 1f);
            canClickToContinue = true;
            yield return new WaitUntil(() => !canClickToContinue);

            // Killing the 1 s fade-in first means a click during it starts the 0.3 s fade-out from
            // the current alpha instead of both tweens fighting.
            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(0, 0.3f);
            w40kIntro1.StartCoroutine(w40kIntro1.Fade());
            // The text's Fade runs in parallel, and the fixed 2 s wait, not Fade's completion,
            // decides when the next part starts.
            yield return new WaitForSeconds(2f);

            w40kIntro2.gameObject.SetActive(true);
            w40kIntro2.StartCoroutine(w40kIntro2.Play());
            yield return new WaitUntil(() => !w40kIntro2.IsPlaying());
            
            txtClicToContinue.gameObject.SetActive(true);
            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(1, 1f);
            canClickToContinue = true;
            yield return new WaitUntil(() => !canClickToContinue);

            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(0, 0.3f);

            w40kIntro2.StartCoroutine(w40kIntro2.Fade());
            yield return new WaitForSeconds(2f);
            
            w40kIntro3.gameObject.SetActive(true);
            w40kIntro3.StartCoroutine(w40kIntro3.Play());
            yield return new WaitUntil(() => !w40kIntro3.IsPlaying());
            
            txtClicToContinue.gameObject.SetActive(true);
            canClickToContinue = true;
            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(1, 1f);
            yield return new WaitUntil(() => !canClickToContinue);

            txtClicToContinue.DOKill();
            txtClicToContinue.DOFade(0, 0.3f);
            w40kIntro3.StartCoroutine(w40kIntro3.Fade());
            yield return new WaitForSeconds(2f);
        }

        /// <summary>
        /// Starts the ambience loop 52 s after OnBegin, however far the texts have progressed.
        /// </summary>
        private IEnumerator DelaySoundLoop()
        {
            yield return new WaitForSeconds(52f);
            if (musicCinematicTxtLoop != null)
            {
                introMusicLoopPlaying = true;
                musicCinematicTxtLoop.Start(6);
            }
        }

        protected override void OnUpdate()
        {
            if (!canClickToContinue)
            {
                // While no continue click is awaited, a mouse release skips the first of the three
                // texts that reports it is playing. A release between parts does nothing.
                if (Input.GetMouseButtonUp(0) && w40kIntro1.IsPlaying())
                {
                    w40kIntro1.Skip();
                }
                else if (Input.GetMouseButtonUp(0) && w40kIntro2.IsPlaying())
                {
                    w40kIntro2.Skip();
                }
                else if (Input.GetMouseButtonUp(0) && w40kIntro3.IsPlaying())
                {
                    w40kIntro3.Skip();
                }
            }
            else
            {
                // A release here clears the flag, which ends the WaitUntil in OnBegin.
                if (Input.GetMouseButtonUp(0))
                {
                    canClickToContinue = false;
                }
            }
        }

        /// <summary>
        /// Left empty, so clicks in this sequence are handled only in OnUpdate.
        /// </summary>
        protected override void ManageSkip()
        {
        }

        protected override IEnumerator OnEnd()
        {
            txtClicToContinue.gameObject.SetActive(false);
            canClickToContinue = false;
            // Colours are reset and the texts ended only after the 0.6 s fade to black completes.
            yield return fade.DOFade(1f, 0.6f).WaitForCompletion();
            fade.color = new Color(0, 0, 0, 0);
            w40kIntro1.gameObject.SetActive(false);
            w40kIntro1.End();
            w40kIntro2.gameObject.SetActive(false);
            w40kIntro2.End();
            w40kIntro3.gameObject.SetActive(false);
            w40kIntro3.End();

            // If the sequence ends before the 52 s delay, the loop starts here with 2 instead of
            // 6.
            if (introMusicLoopPlaying == false)
            {
                musicCinematicTxtLoop.Start(2);
            }
        }

        protected override void OnDestroyed()
        {
            base.OnDestroyed();
        }
    }
}

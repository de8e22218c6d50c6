/*
 * Abstract base for IntroSequence clips that provides a typed text reveal and stops the shared
 * cinematic music when a clip is destroyed.
 */
using System.Collections;
using DG.Tweening;
using FMODUnity;
using Mechanicus.ArkMechanicus.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
    public abstract class SequenceClipIntroSequence : SequenceClip<IntroSequence>
    {
        /// <summary>
        /// Static, so every clip shares these two instances; whichever clip is destroyed stops
        /// them, passing 4 and 8.
        /// </summary>
        protected static ZenveVik.Utils.Fmod.FmodEventInstance musicCinematicTxtLoop;
        protected static ZenveVik.Utils.Fmod.FmodEventInstance musicCinematicTxt;
        protected override void OnDestroyed()
        {
            if(musicCinematicTxtLoop != null)
            {
                musicCinematicTxtLoop.Stop(4.0f);
            }
            if(musicCinematicTxt != null)
            {
                musicCinematicTxt.Stop(8);
            }


        }
        /// <summary>
        /// One character every 0.025 s, then a 1.5 s hold before the text is hidden.
        /// </summary>
        protected IEnumerator DisplayTextCenter(Text text)
        {
            text.gameObject.SetActive(true);
            string textValue = text.text;
            text.text = string.Empty;
            for (int length = 0; length <= textValue.Length; length++)
            {
                yield return new WaitForSeconds(0.025f);
                text.text = textValue.Substring(0, length);
            }
            yield return new WaitForSeconds(1.5f);
            text.gameObject.SetActive(false);
        }
    }
}

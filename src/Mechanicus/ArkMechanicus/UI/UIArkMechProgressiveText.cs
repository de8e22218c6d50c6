/*
 * Reveals a Text component's string letter by letter. Launch strips markup tags, keeps the
 * original, and splits the text into sentences when stopOnSentence is set. ContinueMessage then
 * advances a sentence index and starts the ReadNextSentence coroutine, which types one sentence
 * and calls ContinueMessage again, so the two alternate until the index runs past the list. At
 * that point the tagged original replaces the typed text and OnEnd fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(UnityEngine.UI.Text))]
    public class UIArkMechProgressiveText : MonoBehaviour
    {
        // Public parameters:

        public float letterPerSeconds = 50;
        
        public float waitBetweenSentences = 0.4f;
        
        public bool automatic;
        
        /// <summary>
        /// When set, the text is cut at sentence endings and each piece, the first one included,
        /// waits for Continue before it types.
        /// </summary>
        public bool stopOnSentence;
        
        // Private fields
        
        private string textToShow = string.Empty;

        private UnityEngine.UI.Text textComponent;

        private Coroutine readCoroutine;

        /// <summary>
        /// Set by ReadNextSentence and cleared by Continue; the coroutine polls it every frame.
        /// </summary>
        private bool writingStop;

        private static string endCharacters = "!！。?？….";

        public event Action OnEnd;

        public event Action<int> OnSentenceBegin;

        public event Action OnSentenceEnd;

        List<string> sentences;

        /// <summary>
        /// Index of the sentence being typed; Launch sets it to -1 so the first ContinueMessage
        /// moves it to 0.
        /// </summary>
        int indexSentences;

        /// <summary>
        /// The text as passed to Launch, tags included, put back once typing ends.
        /// </summary>
        string baseText;

        private void Start()
        {
            if (automatic)
            {
                Launch(string.Empty);
            }
        }

        public void Launch(string text)
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<Text>();
            }

            if (string.IsNullOrEmpty(text))
            {
                text = textComponent.text;
            }

            baseText = text;
            // The lazy pattern removes each tag on its own, so "<b>Go</b>" types as "Go" and the
            // tags only return with baseText at the end.
            text = Regex.Replace(text, "<.*?>", string.Empty);
            textComponent.text = text;

            // Coroutines cannot start on an inactive object, so an inactive one only gets the
            // tag-free text and nothing is typed.
            if (gameObject.activeInHierarchy)
            {

                if (stopOnSentence)
                {
                    sentences = CutText(text);
                }
                else
                {
                    sentences = new List<string> { text };
                }

                indexSentences = -1;

                textToShow = text;
                textComponent.text = string.Empty;

                ContinueMessage();
            }
        }

        public void Continue()
        {
            writingStop = false;
        }

        private bool IsEndChar(char c)
        {
            return endCharacters.Contains(c);
        }

        private List<string> CutText(string text)
        {
            int lastIndex = 0;
            var temp = new List<string>();
            for (int i = 0; i < text.Length; i++)
            {
                if (IsEndChar(text[i]))
                {
                    // A terminator followed by another one waits, so the whole run closes the piece.
                    if (i + 1 < text.Length && IsEndChar(text[i + 1]))
                    {
                        continue;
                    }
                    var sub = text.Substring(lastIndex, i - lastIndex + 1);
                    // One-character pieces are not kept and lastIndex stays put, so a leading "!"
                    // joins the next piece: "!Hi." gives one piece, while "Hi! Ok??" gives "Hi!"
                    // and " Ok??".
                    if (sub.Length > 1)
                    {
                        temp.Add(sub);
                        lastIndex = i + 1;
                    }
                }
            }
            // Text after the last terminator, or text with none at all, becomes the final piece.
            if (lastIndex < text.Length)
            {
                temp.Add(text.Substring(lastIndex, text.Length - lastIndex));
            }

            return temp;
        }

        public bool ContinueMessage()
        {
            if (sentences == null)
            {
                return false;
            }

            indexSentences++;
            if (indexSentences >= sentences.Count)
            {
                textComponent.text = baseText;
                if (OnEnd != null)
                {
                    OnEnd();
                }

                return false;
            }

            // Stopping the previous coroutine keeps two readers from appending letters to the same
            // text.
            if (readCoroutine != null)
            {
                StopCoroutine(readCoroutine);
            }

            readCoroutine = StartCoroutine(ReadNextSentence());
            return true;
        }

        IEnumerator ReadNextSentence()
        {
            if (indexSentences >= sentences.Count)
            {
                yield break;
            }

            // At the default 50 letters per second each letter waits 0.02 seconds.
            var waitTime = 1.0f / letterPerSeconds;

            var sentence = sentences[indexSentences];

            if (OnSentenceBegin != null)
            {
                OnSentenceBegin(sentence.Length);
            }

            if (stopOnSentence)
            {
                writingStop = true;
                yield return new WaitWhile(() => writingStop);
            }

            foreach (var t in sentence)
            {
                // The wait comes before each letter, so the first one appears after one full
                // interval.
                yield return new WaitForSeconds(waitTime);
                textComponent.text += t;
            }

            yield return new WaitForSeconds(waitBetweenSentences);
            
            if (OnSentenceEnd != null)
            {
                OnSentenceEnd();
            }

            // ContinueMessage runs here and either starts the next sentence or restores the full
            // text and raises OnEnd.
            yield return ContinueMessage();
        }

        public void Clear()
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<Text>();
            }

            textComponent.text = string.Empty;
            textToShow = string.Empty;
            
            // OnEnd subscribers are kept, and sentences and the index are not reset, so a later
            // ContinueMessage goes on with the following sentence.
            OnSentenceBegin = null;
            OnSentenceEnd = null;

            StopAllCoroutines();
        }

        public void DirectDisplay()
        {
            if (readCoroutine != null)
            {
                StopCoroutine(readCoroutine);
            }

            if (OnSentenceEnd != null)
                OnSentenceEnd.Invoke();
            
            // Shows the full tagged text at once; OnEnd is not raised on this path.
            textComponent.text = baseText;
        }
    }
}

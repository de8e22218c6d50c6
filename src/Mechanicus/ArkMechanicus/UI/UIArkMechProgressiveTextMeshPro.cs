/*
 * Types a TextMeshPro label letter by letter, sentence by sentence. Launch strips tags and splits
 * the text, then ContinueMessage and the ReadNextSentence coroutine alternate until the sentence
 * list is used up, after which the tagged text is restored and OnEnd fires. OnEnable captures the
 * label's text into baseText and blanks the label, so Start can launch from that captured copy,
 * while SetupTest stores a text without starting. Continue releases a held sentence, and
 * DirectDisplay or Clear cut a run short.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class UIArkMechProgressiveTextMeshPro : MonoBehaviour
    {
        // Public parameters:

        public float letterPerSeconds = 50;
        
        /// <summary>
        /// Seconds waited after a sentence's last letter before OnSentenceEnd and the next
        /// sentence.
        /// </summary>
        public float waitBetweenSentences = 0.4f;
        
        public bool automatic;
        
        public bool stopOnSentence;
        
        // Private fields
        
        private string textToShow = string.Empty;

        private TextMeshProUGUI textComponent;

        private Coroutine readCoroutine;

        private bool writingStop;

        /// <summary>
        /// Terminators CutText splits on, including full-width forms and the ellipsis character.
        /// </summary>
        private static string endCharacters = "!！。?？….";

        public event Action OnEnd;

        /// <summary>
        /// Receives the character count of the sentence about to be typed.
        /// </summary>
        public event Action<int> OnSentenceBegin;

        public event Action OnSentenceEnd;

        List<string> sentences;

        int indexSentences;

        /// <summary>
        /// Tagged text to restore at the end; null until OnEnable, SetupTest or Launch fills it.
        /// </summary>
        string baseText;

        private void Start()
        {
            if (automatic)
            {
                // Start runs after the first OnEnable has already blanked the label, so it must
                // pass the copy captured there; an empty argument would make Launch read the blank
                // label.
                Launch(baseText);
            }
        }

        private void OnEnable()
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<TextMeshProUGUI>();
            }

            // Captured only while baseText is null, so the first enable keeps the label's authored
            // text and later enables leave it alone.
            if (automatic && baseText == null)
            {
                baseText = textComponent.text;
            }

            // Every enable blanks the label; Start does not run again, so after a re-enable the
            // label stays empty until Launch or DirectDisplay is called.
            textComponent.text = string.Empty;
        }

        /// <summary>
        /// Prepares baseText from the given text, or from the label when it is empty, and blanks
        /// the label without splitting or typing; DirectDisplay can then show it at once.
        /// </summary>
        public void SetupTest(string text)
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<TextMeshProUGUI>();
            }

            if (string.IsNullOrEmpty(text))
            {
                text = textComponent.text;
            }

            baseText = text;
            textComponent.text = string.Empty;
        }

        public void Launch(string text)
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<TextMeshProUGUI>();
            }

            if (string.IsNullOrEmpty(text))
            {
                text = textComponent.text;
            }

            baseText = text;
            // Rich-text tags such as "<color=red>" are removed while typing, so markup never
            // appears half written; baseText keeps them for the end.
            text = Regex.Replace(text, "<.*?>", string.Empty);
            textComponent.text = text;

            // An inactive object cannot run coroutines, so here the label just holds the tag-free
            // text.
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

                // Starts one below the first sentence because ContinueMessage increments before
                // use.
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
                    // A terminator followed by another one is merged into the same run.
                    if (i + 1 < text.Length && IsEndChar(text[i + 1]))
                    {
                        continue;
                    }
                    var sub = text.Substring(lastIndex, i - lastIndex + 1);
                    // With "Wait... Go!" the first two dots skip ahead, the third at index 6
                    // yields "Wait..." and lastIndex 7, then "!" at 10 yields " Go!".
                    if (sub.Length > 1)
                    {
                        temp.Add(sub);
                        lastIndex = i + 1;
                    }
                }
            }
            // Any remainder without a closing terminator becomes the last piece.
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
            // Past the last sentence the tagged text replaces the typed tag-free text, and false
            // tells callers nothing more is queued.
            if (indexSentences >= sentences.Count)
            {
                textComponent.text = baseText;
                if (OnEnd != null)
                {
                    OnEnd();
                }

                return false;
            }

            // Only one typing coroutine may append to the label at a time.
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

            var waitTime = 1.0f / letterPerSeconds;

            var sentence = sentences[indexSentences];

            if (OnSentenceBegin != null)
            {
                OnSentenceBegin(sentence.Length);
            }

            if (stopOnSentence)
            {
                writingStop = true;
                // The sentence holds here until Continue clears the flag.
                yield return new WaitWhile(() => writingStop);
            }

            foreach (var t in sentence)
            {
                yield return new WaitForSeconds(waitTime);
                textComponent.text += t;
            }

            yield return new WaitForSeconds(waitBetweenSentences);
            
            if (OnSentenceEnd != null)
            {
                OnSentenceEnd();
            }

            // Chains to the next sentence; when none is left this restores baseText and raises
            // OnEnd.
            yield return ContinueMessage();
        }

        public void Clear()
        {
            if (textComponent == null)
            {
                textComponent = GetComponent<TextMeshProUGUI>();
            }

            textComponent.text = string.Empty;
            textToShow = string.Empty;
            
            // OnEnd subscribers are kept while the sentence callbacks are dropped.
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
            
            // Shows the complete tagged text; sentence index and OnEnd are left untouched.
            textComponent.text = baseText;
        }
    }
}

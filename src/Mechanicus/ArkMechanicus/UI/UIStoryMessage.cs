/*
 * Displays one story message at a time: a portrait with an animated border, a translated name,
 * progressively revealed text, and FMOD dialog sounds kept on a stack so they can all be stopped
 * together. Setup runs the intro animation (Begin) for the first message and a short refocus
 * (Focus) for later ones. It then fires onStartReading once and launches the text. When a
 * character has per-sentence sounds, the text pauses at each sentence. OnSentenceBegin starts a
 * sound and a timed Continue, and OnSentenceEnd clears inProgress. Validate stops sounds and
 * coroutines and raises OnValidate; End hides everything and resets for the next story.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using FMODUnity;
using DG.Tweening;

using ZenveVik.Utils.Fmod;

namespace Mechanicus.ArkMechanicus.UI
{

    public class UIStoryMessage : MonoBehaviour
    {
        public GameObject msgContainer;
        /// <summary>
        /// False until Begin runs and again after End, so it decides whether the next message gets
        /// the full intro or only a refocus.
        /// </summary>
        bool isDisplayed;

        public Image imgPortraitBorder;

        public event System.Action OnValidate;

        Character character;

        public TextMeshProUGUI nameComponent;
        public CanvasGroup txtContinue;
        public UIArkMechProgressiveTextMeshPro text;
        public Image arrowContinue;
        public Image portraitImage;
        public event System.Action onStartReading;

        private Coroutine messageCoroutine;

        /// <summary>
        /// Set by Setup and cleared by Validate, so each message raises OnValidate at most once.
        /// </summary>
        bool active;
        /// <summary>
        /// True while text is still being revealed; callers use it to choose between showing the
        /// whole text and advancing.
        /// </summary>
        bool inProgress;

        Stack<FmodEventInstance> currentInstances = new Stack<FmodEventInstance>();

        void Start()
        {
            // Hidden until Setup activates it.
            gameObject.SetActive(false);
            isDisplayed = false;
        }

        private void OnEnable()
        {
            text.OnEnd += OnEnd;
        }

        private void OnDisable()
        {
            text.OnEnd -= OnEnd;
        }

        private void OnDestroy()
        {
            while(currentInstances.Count > 0)
            {
                currentInstances.Pop().Stop(0f);
            }
        }

        public void Clean()
        {
            text.Clear();
            character = null;
            inProgress = false;

            while(currentInstances.Count > 0)
            {
                // Sounds fade out over 2s here, while OnDestroy stops them with no fade.
                currentInstances.Pop().Stop(2f);
            }
        }


        public System.Collections.IEnumerator Setup(string name, string message, Sprite portrait, Character character, bool oneSoundEventOnly = false, bool showArrowContinue = false, bool oneSentence = false)
        {
            // Compared before the field is overwritten; Clean and End set the field to null, so
            // the first message after them never counts as the same character.
            bool sameCharacter = (this.character == character);

            this.character = character;

            currentInstances.Clear();

            active = true;
            inProgress = true;


            if (showArrowContinue && arrowContinue != null)
            {
                arrowContinue.gameObject.SetActive(true);
                arrowContinue.color = new Color(arrowContinue.color.r, arrowContinue.color.g, arrowContinue.color.b, 1);
                arrowContinue.DOKill();
                // Fades the arrow to transparent and back every 0.5s, looping until DOKill in End.
                arrowContinue.DOBlendableColor(new Color(arrowContinue.color.r, arrowContinue.color.g, arrowContinue.color.b, 0), 0.5f).SetLoops(-1, LoopType.Yoyo);
            }

            portraitImage.gameObject.SetActive(true);

            portraitImage.preserveAspect = true;
            // Keeps the previous sprite when no portrait is given.
            portraitImage.sprite = portrait ?? portraitImage.sprite;
            portraitImage.material = character != null ? character.matPortrait : null;
            nameComponent.text = I2LocalizationManager.TranslateAndFormat(name).ToUpper();

            msgContainer.SetActive(true);

            text.Clear();
            // Removes any handlers from the previous message before they may be added again below,
            // so they don't stack up.
            text.OnSentenceBegin -= OnSentenceBegin;
            text.OnSentenceEnd -= OnSentenceEnd;

            text.SetupTest(message);

            gameObject.SetActive(true);

            if (!isDisplayed)
                yield return StartCoroutine(Begin(sameCharacter));
            else
                yield return StartCoroutine(Focus(sameCharacter));

            if (character != null && oneSoundEventOnly)
            {
                // Pauses at every sentence unless the message is a single sentence.
                text.stopOnSentence = !oneSentence;


                text.OnSentenceBegin += OnSentenceBegin;
                text.OnSentenceEnd += OnSentenceEnd;

                text.Launch(message);
            }
            else
            {
                text.stopOnSentence = false;
                text.Launch(message);
            }
        }

        public void PushSound(string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
                return;

            FmodEventInstance instance = new FmodEventInstance(eventName);
            instance.Start();

            currentInstances.Push(instance);
        }

        private void OnSentenceBegin(int sentenceLength)
        {
            // Each new sentence counts as in progress again and hides the continue hint until it
            // ends.
            inProgress = true;

            if(txtContinue != null)
                txtContinue.alpha = 0;

            if (character == null)
                text.Continue();

            // The text resumes after the character's sound delay, via SentenceDelay.
            messageCoroutine = StartCoroutine(SentenceDelay(character.soundDelay, sentenceLength));
        }

        private void OnSentenceEnd()
        {
            inProgress = false;
            if (txtContinue != null)
                txtContinue.alpha = 1;


        }

        void OnEnd()
        {
            if (txtContinue != null)
                txtContinue.gameObject.SetActive(true);
        }



        System.Collections.IEnumerator SentenceDelay(float time, int sentenceLength)
        {
            // Only sentences longer than 5 get a sound; the event name comes from the character
            // based on the length, and names of one character or less are ignored.
            if (sentenceLength > 5)
            {
                string eventName = character.GetDialogEvent(sentenceLength);

                if (eventName != null && eventName.Length > 1)
                    currentInstances.Push(new FmodEventInstance(eventName));

                if (currentInstances.Count > 0)
                    currentInstances.Peek().Start();
            }

            yield return new WaitForSeconds(time);

            text.Continue();
        }

        public void DirectDisplay()
        {
            while (currentInstances.Count > 0)
            {
                currentInstances.Pop().Stop(2f);
            }

            text.DirectDisplay();

            inProgress = false;
        }

        public void Validate()
        {
            // Ignores calls while hidden or when this message has already been validated.
            if (!gameObject.activeInHierarchy || !active)
                return;

            if (text == null)
                return;

            while(currentInstances.Count > 0)
            {
                currentInstances.Pop().Stop(2f);
            }

            if (messageCoroutine != null)
            {
                // Halts the sentence timer and the text's own reveal coroutines before the next
                // message is requested.
                StopAllCoroutines();

                StopCoroutine(messageCoroutine);
                text.StopAllCoroutines();
            }

            active = false;

            // StoryManager hooks Next here, so this moves the story forward.
            if (OnValidate != null)
                OnValidate();
        }

        System.Collections.IEnumerator Focus(bool sameCharacter)
        {
            // Only a change of speaker dims the portrait to 25% and fades it back in over 0.2s.
            if (!sameCharacter)
            {
                portraitImage.color = new Color(1, 1, 1, 0.25f);
                portraitImage.DOKill();
                portraitImage.DOFade(1, 0.2f);
            }
               
            yield return new WaitForSeconds(0.5f);

            if (onStartReading != null)
            {
                onStartReading();
                onStartReading = null;
            }
               
        }


        /// <summary>
        /// Stretches the border from a thin line to full width, then to full height, fades in the
        /// portrait and finally the name. The chain takes 0.85s, and the 1s wait covers it before
        /// onStartReading fires.
        /// </summary>
        System.Collections.IEnumerator Begin(bool sameCharacter)
        {
            if (isDisplayed)
            {
                yield return 0;
                yield break;
            }

            isDisplayed = true;
            nameComponent.gameObject.SetActive(false);
            portraitImage.gameObject.SetActive(true);
            imgPortraitBorder.gameObject.SetActive(true);

            portraitImage.color = new Color(1, 1, 1, 0);
            imgPortraitBorder.transform.localScale = new Vector3(0, 0.1f, 1);

            imgPortraitBorder.transform.DOKill();
            portraitImage.DOKill();

            nameComponent.DOKill();

            imgPortraitBorder.transform.DOScale(new Vector3(1, 0.1f, 1), 0.2f).OnComplete(() => 
            {

                imgPortraitBorder.transform.DOScale(Vector3.one, 0.2f).OnComplete(() => 
                {
                    portraitImage.DOFade(1, 0.2f).OnComplete(() =>
                    {
                        nameComponent.gameObject.SetActive(true);
                        nameComponent.DOFade(1, 0.25f);
                    });
                });
            });

            yield return new WaitForSeconds(1);

            if (onStartReading != null)
            {
                onStartReading();
                onStartReading = null;
            }
        }

        public void End()
        {
            StopAllCoroutines();

            if (arrowContinue != null)
            {
                arrowContinue.DOKill();
                arrowContinue.gameObject.SetActive(false);
            }

            // Resetting this makes the next story's first message play the full Begin intro.
            isDisplayed = false;
            inProgress = false;

            portraitImage.sprite = null;
            portraitImage.color = Color.black;
            portraitImage.gameObject.SetActive(true);

            msgContainer.SetActive(false);

            nameComponent.DOKill();
            portraitImage.DOKill();
            imgPortraitBorder.transform.DOKill();

            nameComponent.gameObject.SetActive(false);
            portraitImage.gameObject.SetActive(false);
            imgPortraitBorder.gameObject.SetActive(false);

            character = null;
        }

        public bool InProgress()
        {
            return inProgress;
        }

    }


}

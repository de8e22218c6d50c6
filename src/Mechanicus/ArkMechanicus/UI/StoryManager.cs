/*
 * Plays a list of story messages one at a time through a UIStoryMessage, framed by an optional
 * dark cover, a continue button and a black ribbon that slides in and out. The public StartStory
 * stores the list and the end callback, resets progression to 0 and, once the ribbon has slid in,
 * calls Next. Next shows messages[progression] and then advances the index. The message view
 * raises OnValidate, which is wired to Next in Start, so each validation shows the next message.
 * When the index passes the end of the list, OnEnd resets the view, calls the OnStoryEnd hook and,
 * one frame later, slides the ribbon out and invokes the callback.
 */
using DG.Tweening;
using UnityEngine;
using ZenveVik.Utils.I2Localization;
using System.Collections.Generic;
using ZenveVik.Utils.Fmod;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace Mechanicus.ArkMechanicus.UI
{
    public class StoryManager : MonoBehaviour
    {

        [SerializeField]
        protected UIStoryMessage uiStoryMessage;

        /// <summary>
        /// True from the public StartStory until OnEnd; static, so it is shared by every
        /// StoryManager.
        /// </summary>
        public static bool isDisplayed;

        [SerializeField]
        StoryMessageConfig config;
        /// <summary>
        /// Copied from config in Start; the last StoryManager to run Start sets the value that all
        /// of them read.
        /// </summary>
        public static StoryMessageConfig staticConfig;

        [SerializeField]
        UnityEngine.UI.Image imageCover;

        [SerializeField]
        UnityEngine.UI.Image imgBlackRibbon;

        [SerializeField]
        UnityEngine.UI.Button btnContinue;

        System.Action OnEndCallback;

        public event System.Action<int> OnMessageEnd;

        protected List<StoryMessage> messages = new List<StoryMessage>();

        /// <summary>
        /// Index of the next message to show; -1 means no story is running. Because Next increments
        /// after launching, while message i is on screen the value is i + 1.
        /// </summary>
        protected int progression = -1;

        [System.Serializable]
        public class StoryMessage
        {
            [BoxGroup("Message")]
            [AssetList(Path = "/Data/Story/Characters/")]
            public Character character;

            [BoxGroup("Message")]
            [ShowIf("ConstraintTemplate")]
            public string name;

            [BoxGroup("Message")]
            [ShowIf("ConstraintTemplate")]
            public Sprite portrait;

            [BoxGroup("Message")]
            public bool oneSoundEventOnly;

            [BoxGroup("Message")]
            public bool oneSentence;

            [ShowIf("oneSoundEventOnly")]
            [BoxGroup("Message")]
            [SerializeField]
            [DrawWithUnity]
            [FMODUnity.EventRef]
            public string dialogEvent;

            [BoxGroup("Message")]
            [HideReferenceObjectPicker]
            [I2LocTermsPopup]
            public string text;

            /// <summary>
            /// Used by ShowIf to show the name and portrait fields only when no character is
            /// assigned, which matches the fallback in LaunchMessage.
            /// </summary>
            bool ConstraintTemplate()
            {
                if (character == null)
                    return true;

                return false;
            }

            public string GetText()
            {
                return I2LocalizationManager.TranslateAndFormat(text);
            }
        }
        // Start is called before the first frame update
        protected void Start()
        {
            // Only hooks the message view once, so repeated Start calls aren't expected.
            staticConfig = config;

            if (uiStoryMessage != null)
                uiStoryMessage.OnValidate += Next;
            if (imageCover != null)
            {
                imageCover.gameObject.SetActive(true);
                // The cover stays active but fully transparent and ignores clicks until a story
                // starts.
                imageCover.color = new Color(0, 0, 0, 0);
                imageCover.raycastTarget = false;
            }
            if (btnContinue != null)
                btnContinue.gameObject.SetActive(false);

            if (imgBlackRibbon != null)
            {
                imgBlackRibbon.gameObject.SetActive(false);

            }
        }


        protected virtual void Update()
        {
        }





        void StartStory()
        {
            uiStoryMessage.Clean();

            progression = 0;

            if (imageCover != null)
                imageCover.raycastTarget = true;
            if (btnContinue != null)
                btnContinue.gameObject.SetActive(true);

            if (imgBlackRibbon != null)
            {
                imgBlackRibbon.gameObject.SetActive(true);
 
                // Places the ribbon one full height below its anchor, then tweens it up to 0 in
                // 0.5s; the first message starts only when the tween completes.
                imgBlackRibbon.rectTransform.anchoredPosition = new Vector2(0, -imgBlackRibbon.rectTransform.sizeDelta.y);
                imgBlackRibbon.rectTransform.DOAnchorPosY(0, 0.5f).OnComplete(Next);
            }
            else
                Next();
        }


        public void StartStory(List<StoryManager.StoryMessage> messages, System.Action OnEndCallback)
        {
            isDisplayed = true;
            this.messages = messages;
            this.OnEndCallback = OnEndCallback;
            StartStory();
        }

        protected void Next()
        {
            // This also catches the -1 idle state, so a validation that arrives with no story
            // running just ends the story again.
            if (progression >= messages.Count || progression < 0)
            {
                OnEnd();
                return;
            }
            else
            {
                LaunchMessage(messages[progression]);
            }

            progression++;
        }

        void LaunchMessage(StoryMessage storyMessage)
        {
            Sprite portrait;
            string name;
            // A character's portrait and name take precedence over the message's own fields.
            if (storyMessage.character != null)
            {
                portrait = storyMessage.character.portrait;
                name = storyMessage.character.name;
            }
            else
            {
                portrait = storyMessage.portrait;
                name = storyMessage.name;
            }

            // The sound handler is fired once and then cleared by UIStoryMessage after its intro
            // or focus animation, so the single dialog event starts only after that delay.
            if (storyMessage.oneSoundEventOnly)
            {
                uiStoryMessage.onStartReading += () =>
                {
                    uiStoryMessage.PushSound(storyMessage.dialogEvent);
                };
            }

            // The negated flag turns on per-sentence character sounds in Setup only when the
            // message does not use a single event. The coroutine runs on this component, so
            // StopAllCoroutines here halts it.
            StartCoroutine(uiStoryMessage.Setup(name, storyMessage.GetText(), portrait, storyMessage.character, !storyMessage.oneSoundEventOnly, ShowArrowContinue(), storyMessage.oneSentence));

            
        }

        protected virtual bool ShowArrowContinue()
        {
            return false;
        }

        public void Skip()
        {
            // Jumps to the end of the list from any position; OnEnd then sets the index back to
            // -1.
            progression = messages.Count;
            OnEnd();
        }
        
        void OnEnd()
        {
            isDisplayed = false;
            uiStoryMessage.Clean();
            progression = -1;
            if (uiStoryMessage != null)
                uiStoryMessage.End();
            OnStoryEnd();

            if (imageCover != null)
                imageCover.raycastTarget = false;

            if (btnContinue != null)
                btnContinue.gameObject.SetActive(false);

             // The ribbon and the callback wait one frame in OnEndDelayed.
             StartCoroutine(OnEndDelayed());
        }

        protected virtual System.Collections.IEnumerator OnEndDelayed()
        {
            // Waits one frame before sliding the ribbon down by its own height over 0.25s. The
            // callback does not wait for that tween to finish.
            yield return 0;
            if (imgBlackRibbon != null)
                imgBlackRibbon.rectTransform.DOAnchorPosY(-imgBlackRibbon.rectTransform.sizeDelta.y, 0.25f);

            if (OnEndCallback != null)
                OnEndCallback();
        }

        /// <summary>
        /// This is a two-step press. If the current message is still being revealed, it is shown in
        /// full and OnMessageEnd reports the index of the message on screen (progression - 1).
        /// Otherwise the view validates, which calls Next through OnValidate.
        /// </summary>
        public void Validate()
        {
            if (uiStoryMessage.InProgress())
            {
                uiStoryMessage.DirectDisplay();

                // Stops a Setup coroutine that is still pending, so it can't launch the text again
                // after it has been shown in full.
                StopAllCoroutines();

                if(OnMessageEnd != null)
                    OnMessageEnd(progression - 1);
            }
            else
            {
                if (uiStoryMessage != null)
                    uiStoryMessage.Validate();
            }
        }


        protected virtual void OnStoryEnd()
        {

        }

        public bool InProgress()
        {
            return progression != -1;
        }

        public int GetProgression()
        {
            return progression;
        }

        /// <summary>
        /// True once the last message has been launched. For example, with 3 messages, Next shows
        /// index 2 and sets progression to 3, and 3 - 3 == 0.
        /// </summary>
        public bool IsLastMessage()
        {
            if (messages.Count - progression == 0)
                return true;

            return false;
        }


       


    }
}

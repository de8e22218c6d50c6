/*
 * Tutorial version of StoryManager, reachable through the static Instance. TryOpen plays a
 * tutorial's messages only if its state is not already marked ended, and marks it ended right
 * away. It locks UIArkMechanicus, moves the dialog to one of five anchor points and starts
 * reading. Read skips the base ribbon intro and the base end callback. OnStoryEnd unlocks the UI
 * and calls the tutorial's own callback. Each frame, Escape skips the tutorial and the validate
 * button is shown only on the last message.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using Mechanicus.Saves;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UITutoStoryManager : StoryManager
    {
        public enum POSITION { MIDDLE, BOTTOM, LEFT, TOP, RIGHT}

        public static UITutoStoryManager Instance;

        [SerializeField]
        Transform tMiddle;

        [SerializeField]
        Transform tLeft;

        [SerializeField]
        Transform tRight;

        [SerializeField]
        Transform tTop;

        [SerializeField]
        Transform tBottom;


        [SerializeField]
        UITutoStoryBtnNext btnNext;

        [SerializeField]
        UIButton btnValidate;

        System.Action callbackEnd;

        private void Awake()
        {
            Instance = this;
            gameObject.SetActive(true);
            // Hide runs in Awake; uiStoryMessage.Validate returns early when no message is active.
            Hide();
        }

        public void Hide()
        {
            if (uiStoryMessage != null)
                uiStoryMessage.Validate();

            if(btnNext != null)
                btnNext.gameObject.SetActive(false);

            if(btnValidate != null)
                btnValidate.gameObject.SetActive(false);
        }

        protected override void Update()
        {
            base.Update();

            // Escape ends the tutorial at any point.
            if (InProgress() && Input.GetKeyUp(KeyCode.Escape))
            {
                Skip();
            }

            if (btnValidate != null)
            {
                if (InProgress() && IsLastMessage())
                    btnValidate.gameObject.SetActive(true);
                else
                    btnValidate.gameObject.SetActive(false);
            }

        }

        public void TryOpen(POSITION position, List<StoryMessage> messages, SaveDataArkMechanicusStory.TutorialState tutorialState, System.Action callbackEnd = null)
        {
            if (tutorialState.isEnded)
                return;

            UIArkMechanicus.IsLocked = true;

            if (btnValidate != null)
                btnValidate.UnSelect();

            this.callbackEnd = callbackEnd;
            // Marked ended before reading, so a skipped or unfinished tutorial won't open again
            // through TryOpen.
            tutorialState.isEnded = true;

            Read(position, messages);
        }

        /// <summary>
        /// Sets up the story directly instead of using the base StartStory, so there is no ribbon
        /// animation, no isDisplayed flag and no base OnEndCallback.
        /// </summary>
        void Read(POSITION position, List<StoryMessage> messages)
        {
            uiStoryMessage.Clean();
            SetPosition(position);

            this.messages = messages;

            progression = 0;

            if (btnNext != null)
                btnNext.Show();
            Next();
        }

        protected override bool ShowArrowContinue()
        {
            return true;
        }


        void SetPosition(POSITION position)
        {
            // Moves the whole manager to the anchor's world position; any other value leaves it
            // where it is.
            switch (position)
            {
                case POSITION.MIDDLE:
                    transform.position = tMiddle.position;
                    break;
                case POSITION.LEFT:
                    transform.position = tLeft.position;
                    break;
                case POSITION.RIGHT:
                    transform.position = tRight.position;
                    break;
                case POSITION.BOTTOM:
                    transform.position = tBottom.position;
                    break;
                case POSITION.TOP:
                    transform.position = tTop.position;
                    break;
            }
        }

        /// <summary>
        /// Runs inside the base OnEnd, before the delayed ribbon and base callback step.
        /// </summary>
        protected override void OnStoryEnd()
        {
            base.OnStoryEnd();

            if(btnNext != null)
                btnNext.Hide();

            if(btnValidate != null)
                btnValidate.UnSelect();

            UIArkMechanicus.IsLocked = false;

            if (callbackEnd != null)
                callbackEnd();
        }

        public void SetButtonNext(bool active)
        {
            if (btnNext != null)
                btnNext.gameObject.SetActive(active);
        }

    }
}

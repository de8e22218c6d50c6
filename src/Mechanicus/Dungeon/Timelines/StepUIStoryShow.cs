/*
 * Plays an appearance sound on the main camera, waits 0.45 seconds, and then has the dungeon story
 * UI read one or more story messages at an index position. The sound is played in Start, and the
 * delay and the read happen in Update.
 */
using System.Collections.Generic;
using FMODUnity;
using Mechanicus.ArkMechanicus.UI;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIStoryShow : Step
    {
        private int indexPosition;
        private List<StoryMessage> messages;
        private bool enableBtnNext;
        private float elapsedTime = 0;
        private readonly float durationBeforeDisplaying = 0.45f;

        /// <summary>
        /// A single message is wrapped in a new one-item list, so both constructors hand Read a
        /// list in the same way.
        /// </summary>
        public StepUIStoryShow(int indexPosition, StoryMessage storyMessage, bool enableBtnNext = false)
        {
            this.indexPosition = indexPosition;
            this.messages = new List<StoryMessage> { storyMessage };
            this.enableBtnNext = enableBtnNext;
        }

        public StepUIStoryShow(int indexPosition, List<StoryMessage> messages, bool enableBtnNext = false)
        {
            this.indexPosition = indexPosition;
            this.messages = messages;
            this.enableBtnNext = enableBtnNext;
        }

        public override void Start()
        {
            Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_Apparitions_Reditus");
        }

        public override bool Update(float deltaTime)
        {
            // With deltaTime 0.2, elapsedTime goes 0.2, 0.4, 0.6 over three calls that return
            // false. The fourth call finds 0.6 not below 0.45, reads the messages and returns
            // true.
            if (elapsedTime < durationBeforeDisplaying)
            {
                elapsedTime += deltaTime;
                return false;
            }

            // Read runs only once, on the first call that finds the delay has passed.
            UIManager.GetUI<UIDungeonStoryManager>().Read(indexPosition, messages, enableBtnNext);
            return true;
        }

        public override void End()
        {
        }
    }
}

/*
 * Dungeon story box that moves to one of several authored anchor positions before reading a list
 * of messages, with an optional on-screen Next button. Read sets the position, messages and button
 * flag, resets progression to 0 and calls Next to show the first message. The same flag also
 * decides whether the continue arrow appears, through the ShowArrowContinue override. Hide and the
 * end of a story both hide the button.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIDungeonStoryManager : StoryManager, IUIElement
    {
        [SerializeField, InfoBox("DO NOT CHANGE THE ORDER", InfoMessageType.Warning)]
        private List<Transform> positions;

        [SerializeField] private UIDungeonStoryBtnNext btnNext;
        
        private bool enableBtnNext;

        void IUIElement.Initialize()
        {
            gameObject.SetActive(true);
            Hide();
        }
        
        public void Hide()
        {
            if (uiStoryMessage != null)
            {
                uiStoryMessage.Validate();
            }

            if (btnNext != null)
            {
                btnNext.gameObject.SetActive(false);
            }
        }
        
        public void Read(int indexPosition, List<StoryMessage> messages, bool enableBtnNext)
        {
            SetPosition(indexPosition);
            this.messages = messages;
            this.enableBtnNext = enableBtnNext;
            // Progression is reset before Next, so each Read starts at the first message.
            progression = 0;

            if (btnNext != null)
            {
                // Read only turns the button on; with enableBtnNext false it leaves the button as
                // it was, so a button shown by SetButtonNext stays visible.
                if (enableBtnNext)
                {
                    btnNext.gameObject.SetActive(true);
                }
            }
            
            Next();
        }

        protected override bool ShowArrowContinue()
        {
            return enableBtnNext;
        }

        private void SetPosition(int index)
        {
            // An out-of-range index, such as -1, puts the box at its parent's origin by zeroing
            // the local position instead of throwing.
            if (index < 0 || index >= positions.Count)
            {
                transform.localPosition = Vector3.zero;
                return;
            }
            // Copies the world position, so an anchor can sit anywhere in the hierarchy.
            transform.position = positions[index].position;
        }

        protected override void OnStoryEnd()
        {
            base.OnStoryEnd();

            if (btnNext != null)
            {
                btnNext.gameObject.SetActive(false);
            }   
        }

        public void SetButtonNext(bool active)
        {
            if (btnNext != null)
            {
                btnNext.gameObject.SetActive(active);
            }
        }
    }
}

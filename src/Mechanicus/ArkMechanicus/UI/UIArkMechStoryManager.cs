/*
 * Wraps a child StoryManager for the Ark hub. It lets Escape skip a running story and can hide the
 * sector UI for the story's duration. With showUiAtEnd set, the completion callback restores the
 * sector UI and opens the mission window before the caller's own callback runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechStoryManager : MonoBehaviour
    {
        private StoryManager storyManager;

        private void Awake()
        {
            storyManager = GetComponentInChildren<StoryManager>();
        }

        void Update()
        {
            // Escape is read on key release and only while a story runs; otherwise it is ignored
            // here.
            if (this.storyManager.InProgress() && Input.GetKeyUp(KeyCode.Escape))
            {
                storyManager.Skip();
            }
        }

        public bool InProgress()
        {
            return storyManager.InProgress();
        }

        public void StartStory(List<StoryManager.StoryMessage> messages, Action OnEndCallback, bool hideUi = false, bool showUiAtEnd = false)
        {
            if (hideUi)
            {
                UIArkMechanicus.HideSectorsUI();
            }

            storyManager.StartStory(messages, () =>
            {
                if (showUiAtEnd)
                {
                    UIArkMechanicus.ShowSectorsUI();
                    UIArkMechanicus.DisplaySectorUI(UIArkMechanicus.GetWindow<UIArkMechWindowMission>(), true);
                }
                // The caller's callback runs after any UI restore, and a null callback is allowed.
                OnEndCallback?.Invoke();
            });
        }
    }
}

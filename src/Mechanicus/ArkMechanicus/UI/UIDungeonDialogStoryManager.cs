/*
 * Dungeon dialog variant of StoryManager that can be initialized as a UI element and skipped with
 * Escape. Initialize activates the object and then calls Hide, which validates any current story
 * message.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIDungeonDialogStoryManager : StoryManager, IUIElement
    {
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
        }

        protected override void Update()
        {
            // The base update runs first, so the Escape skip happens after the frame's regular
            // story processing.
            base.Update();

            if (InProgress() && Input.GetKeyUp(KeyCode.Escape))
            {
                Skip();
            }
        }
    }
}

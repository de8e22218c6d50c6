/*
 * Close button for a dungeon event: Show stores the event and activates this object, and a click
 * sends that stored event through InputEvents.OnEventCloseTriggered.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIExploEventCancel : MonoBehaviour
    {
        public INodeDungeonEvent nodeEvent;

        public void Show(INodeDungeonEvent nodeEvent)
        {
            this.nodeEvent = nodeEvent;

            gameObject.SetActive(true);
        }

        public void OnClick()
        {
            // The Button is looked up on this object at each click, so a non-interactable button
            // ignores the click and nothing is dispatched.
            if (!GetComponent<Button>().interactable) return;
            InputEvents.OnEventCloseTriggered.Dispatch(nodeEvent);
        }
    }
}

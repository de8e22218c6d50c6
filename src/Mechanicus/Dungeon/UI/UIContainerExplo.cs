/*
 * Holds exploration UI under one object that starts hidden and is shown or hidden by switching it
 * on or off.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIContainerExplo : MonoBehaviour, IUIElement
    {
        public void Initialize()
        {
            this.gameObject.SetActive(false);
        }

        public void Show()
        {
            this.gameObject.SetActive(true);
        }

        public void Hide()
        {
            this.gameObject.SetActive(false);
        }
    }
}

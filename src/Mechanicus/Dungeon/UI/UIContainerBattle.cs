/*
 * Holds battle UI under one object that starts hidden and is shown or hidden by switching it on or
 * off.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIContainerBattle : MonoBehaviour, IUIElement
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

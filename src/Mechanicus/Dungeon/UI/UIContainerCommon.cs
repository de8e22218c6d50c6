/*
 * Holds shared UI, shown or hidden by switching the object on or off; it also exposes an
 * awakeLevel reference.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIContainerCommon : MonoBehaviour, IUIElement
    {
        public UIAwakeLevel awakeLevel;
        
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

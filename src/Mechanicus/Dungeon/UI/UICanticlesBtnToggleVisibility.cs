/*
 * A close button for the canticle menu that only shows or hides itself and dispatches
 * OnCanticleCloseTriggered when clicked.
 */
using Mechanicus.Dungeon.Input;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UICanticlesBtnToggleVisibility : MonoBehaviour
    {
        public void Show()
        {
            this.gameObject.SetActive(true);
        }

        public void Hide()
        {
            this.gameObject.SetActive(false);
        }

        public void OnClick()
        {
            InputEvents.OnCanticleCloseTriggered.Dispatch();
        }
    }
}

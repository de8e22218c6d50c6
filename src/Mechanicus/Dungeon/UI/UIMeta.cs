/*
 * Shows and hides a meta-level overlay made of a pivot object, the menu button and the blackstone
 * resource display. Hide leaves the menu button as it is, and Disable only makes that button
 * non-interactable.
 */
using ZenveVik.Platform;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;
using System.Collections;

namespace Mechanicus.Dungeon.UI
{
    public class UIMeta : MonoBehaviour, IUIElement
    {
        private GameObject loadingRef;

        public GameObject pivot;
        public UIResourceBlackstone resourceBlackstone;

        public void Initialize()
        {
        }

		public void Show()
		{
			pivot.SetActive(true);
			UIManager.GetUI<UIBtnMenu>().Show();
			UIManager.GetUI<UIBtnMenu>().SetInteractable(true);
			resourceBlackstone.gameObject.SetActive(true);
		}

        /// <summary>
        /// Waits half a second, destroys the object in loadingRef, then repeats the steps of Show.
        /// </summary>
        IEnumerator ShowDelayed()
        {
            yield return new WaitForSeconds(0.5f);
            Destroy(loadingRef);
            pivot.SetActive(true);
            UIManager.GetUI<UIBtnMenu>().Show();
            UIManager.GetUI<UIBtnMenu>().SetInteractable(true);
            resourceBlackstone.gameObject.SetActive(true);
        }

        public void Disable()
        {
            UIManager.GetUI<UIBtnMenu>().SetInteractable(false);
        }
        
        public void Hide()
        {
            pivot.SetActive(false);
            resourceBlackstone.gameObject.SetActive(false);
        }
    }
}

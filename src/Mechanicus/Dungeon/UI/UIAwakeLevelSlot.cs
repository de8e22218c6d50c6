/*
 * Component that only turns its own GameObject on in Show and off in Hide.
 */
using TMPro;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIAwakeLevelSlot : MonoBehaviour
    {

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

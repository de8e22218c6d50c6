/*
 * Victory panel: Show activates its object and writes the given title into its text field, and
 * Hide deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIBattleVictory : MonoBehaviour, IUIElement
    {
        [SerializeField] private Text txtTitle;

        public void Initialize()
        {
        }

        public void Show(string title)
        {
            gameObject.SetActive(true);
            txtTitle.text = title;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

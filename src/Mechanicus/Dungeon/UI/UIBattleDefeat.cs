/*
 * Defeat panel for a battle; Initialize does nothing and Hide deactivates its object.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIBattleDefeat : MonoBehaviour, IUIElement
    {
        public void Initialize()
        {
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    /// <summary>
    /// Base of every HUD element, hidden on initialization
    /// </summary>
    public abstract class HUDElement : MonoBehaviour
    {
        public abstract void Hide();

        /// <summary>
        /// Overrides must call the base so that the element starts hidden.
        /// </summary>
        public virtual void Initialize()
        {
            Hide();
        }
    }
}

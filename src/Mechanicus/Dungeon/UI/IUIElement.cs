/*
 * Minimal UI element contract: initialize it, then hide it.
 */
namespace Mechanicus.Dungeon.UI
{
    public interface IUIElement
    {
        // =============== METHODS ================

        void Initialize();

        void Hide();
    }
}

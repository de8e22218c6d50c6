/*
 * Warning indicator whose Show and Hide only toggle the object's active state.
 */
namespace Mechanicus.Dungeon.HUD
{
    public class HUDWarning : HUDElement
    {
        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }
    }
}

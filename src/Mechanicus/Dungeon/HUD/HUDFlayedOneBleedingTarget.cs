/*
 * Marker whose Show and Hide only set its own GameObject active or inactive.
 */
namespace Mechanicus.Dungeon.HUD
{
    public class HUDFlayedOneBleedingTarget : HUDElement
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

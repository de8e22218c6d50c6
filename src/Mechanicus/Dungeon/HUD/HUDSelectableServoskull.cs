/*
 * Servo-skull selection marker that Show and Hide toggle through its own GameObject's active
 * state; Prepare is empty.
 */
using ZenveVik.Interfaces.Triggers;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDSelectableServoskull : HUDElement, IPreparable
    {
        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        void IPreparable.Prepare()
        {
            
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }
    }
}

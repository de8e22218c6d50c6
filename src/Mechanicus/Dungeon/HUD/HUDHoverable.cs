/*
 * Hover highlight. Hover activates it and plays a one-shot UI sound, UnHover and Hide both
 * deactivate it, and Prepare does nothing.
 */
using ZenveVik.Interfaces.Triggers;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDHoverable : HUDElement, IPreparable
    {
        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        void IPreparable.Prepare()
        {
        }

        public void Hover()
        {
            gameObject.SetActive(true);
            // The sound is looked up by this event path string through the attached sound library.
            Mechanicus.Dungeon.Data.Libraries.SoundLibrary.attached.SafePlayOneShotAttached(
                "event:/UI/M_UI_sfx_rollover_sur_personnages");
        }

        public void UnHover()
        {
            gameObject.SetActive(false);
        }
    }
}

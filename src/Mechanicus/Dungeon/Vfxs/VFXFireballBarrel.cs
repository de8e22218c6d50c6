/*
 * Muzzle effect. DefineEnd schedules End for 1.1 seconds later, and Play schedules Destroy for
 * duration seconds later.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXFireballBarrel : VFX
    {
        protected override void DefineEnd()
        {
            TimeManager.Delay(1.1f, End);
        }

        public override void Play()
        {
            base.Play();
            TimeManager.Delay(duration, Destroy);
        }
    }
}

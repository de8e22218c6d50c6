/*
 * A barrel effect whose DefineEnd schedules End 1.1 s out, while Play schedules Destroy after the
 * base duration.
 */
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyGravCannonBarrel : VFX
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

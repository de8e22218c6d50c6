/*
 * Loading effect that schedules its own Destroy 0.5 seconds after the base End has run.
 */
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXGaussFlayerBarrelLoading : VFX
    {
        protected override void End()
        {
            base.End();
            TimeManager.Delay(0.5f, Destroy);
        }
    }
}

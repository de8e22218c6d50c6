/*
 * Container with no child effects. Play raises destination reached and then completion in the same
 * call, and then destroys itself.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXAreaVoidContainer : VFXProjectileContainer
    {
        protected override void InitializeVfx()
        {
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
        }

        public override void Play()
        {
            TriggerOnDestinationReached();
            TriggerOnCompleted();
            Destroy();
        }
    }
}

/*
 * Calls HidePath on the flying platform in Start and completes on the first Update, in the same
 * Execute call that started it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFlyingPlatformHidePath : StepItem<FlyingPlatform>
    {
        public StepFlyingPlatformHidePath(FlyingPlatform node) : base(node)
        {
        }

        public override void Start()
        {
            item.HidePath();
        }
        
        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}

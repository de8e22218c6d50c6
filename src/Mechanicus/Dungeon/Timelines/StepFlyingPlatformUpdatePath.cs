/*
 * Calls UpdatePath on the flying platform in Start and completes on the first Update, in the same
 * Execute call that started it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFlyingPlatformUpdatePath : StepItem<FlyingPlatform>
    {
        public StepFlyingPlatformUpdatePath(FlyingPlatform node) : base(node)
        {
        }

        public override void Start()
        {
            item.UpdatePath();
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

/*
 * Calls StartMove on the flying platform in Start and completes on the first Update, so the
 * timeline does not wait for the movement.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFlyingPlatformMoveStart : StepItem<FlyingPlatform>
    {
        public StepFlyingPlatformMoveStart(FlyingPlatform node) : base(node)
        {
        }

        public override void Start()
        {
            item.StartMove();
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

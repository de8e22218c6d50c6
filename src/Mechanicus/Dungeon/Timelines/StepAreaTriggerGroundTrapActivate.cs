/*
 * Timeline step that calls Activate on the ground trap given to its constructor when it starts;
 * Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepAreaTriggerGroundTrapActivate : StepItem<AreaTriggerGroundTrap>
    {
        public StepAreaTriggerGroundTrapActivate(AreaTriggerGroundTrap node) : base(node) { }

        public override void Start()
        {
            item.Activate();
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

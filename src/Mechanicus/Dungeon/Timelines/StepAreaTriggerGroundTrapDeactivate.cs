/*
 * Timeline step that calls Deactivate on the ground trap given to its constructor when it starts;
 * Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepAreaTriggerGroundTrapDeactivate : StepItem<AreaTriggerGroundTrap>
    {
        public StepAreaTriggerGroundTrapDeactivate(AreaTriggerGroundTrap node) : base(node) { }

        public override void Start()
        {
            item.Deactivate();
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

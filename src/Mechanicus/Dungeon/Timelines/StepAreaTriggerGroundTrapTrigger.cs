/*
 * Timeline step that calls TriggerTrap on the ground trap given to its constructor when it starts;
 * Update returns true on every call and End does nothing.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepAreaTriggerGroundTrapTrigger : StepItem<AreaTriggerGroundTrap>
    {
        public StepAreaTriggerGroundTrapTrigger(AreaTriggerGroundTrap node) : base(node) { }

        public override void Start()
        {
            item.TriggerTrap();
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

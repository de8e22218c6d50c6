/*
 * Timeline step that calls StopFollow on a NodeServoskull when it starts and completes on its
 * first Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepNodeServoskullStopFollow : StepItem<NodeServoskull>
    {
        public StepNodeServoskullStopFollow(NodeServoskull node) : base(node) { }

        public override void Start() => item.StopFollow();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}

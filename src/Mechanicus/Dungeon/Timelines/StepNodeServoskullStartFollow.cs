/*
 * Timeline step that calls StartFollow on a NodeServoskull when it starts and completes on its
 * first Update without waiting on the servoskull.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepNodeServoskullStartFollow : StepItem<NodeServoskull>
    {
        public StepNodeServoskullStartFollow(NodeServoskull node) : base(node) { }

        public override void Start() {
            item.StartFollow();
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeNecronProps : TaskLoadData<NodeNecronProps>
    {
        public TaskLoadDataNodeNecronProps(NodeNecronProps obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            if (SearchAllConstraints.Dead(item))
            {
                AppendStep(new StepNodeNecronPropsDisable(item));
            }
            yield break;
        }
    }
}

using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeNecronDeathMark : TaskLoadData<NodeNecronDeathMark>
    {
        public TaskLoadDataNodeNecronDeathMark(NodeNecronDeathMark obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            if (!item.data.overwatch)
                yield break;

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Overwatch, true));

            yield return Execute(new TaskNodeNecronDeathMarkOverwatchRefresh(item));
        }
    }
}

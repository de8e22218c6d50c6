using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeNecronDestroyerHeavy : TaskLoadData<NodeNecronDestroyerHeavy>
    {
        public TaskLoadDataNodeNecronDestroyerHeavy(NodeNecronDestroyerHeavy obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            if (item.data.isWeaponLoaded)
            {
                AppendStep(new StepNodeNecronDestroyerHeavyWeaponLoad(item));
            }
            yield break;
        }
    }
}

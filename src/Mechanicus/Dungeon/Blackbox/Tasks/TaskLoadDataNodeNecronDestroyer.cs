using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeNecronDestroyer : TaskLoadData<NodeNecronDestroyer>
    {
        public TaskLoadDataNodeNecronDestroyer(NodeNecronDestroyer obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            if (item.data.isWeaponLoaded)
            {
                AppendStep(new StepNodeNecronDestroyerWeaponLoad(item));
            }
            yield break;
        }
    }
}

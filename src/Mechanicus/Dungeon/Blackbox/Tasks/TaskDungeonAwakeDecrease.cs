using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonAwakeDecrease : Task, ITaskInstant
    {
        int nb;

        public TaskDungeonAwakeDecrease(int nb) : base()
        {
            this.nb = nb;
        }

        public override IEnumerator Execute()
        {
            if (!SearchDungeonConstraints.AwakeningGaugeActive())
                yield break;

            AddAction(new ActionDungeonAwakeDecrease(nb));

            yield return Execute(new TaskDungeonModifierRefresh());
        }
    }
}

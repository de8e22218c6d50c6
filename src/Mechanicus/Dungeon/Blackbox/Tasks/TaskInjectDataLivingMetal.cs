/*
 * Restores living metal by adding an action that raises it to the height stored in its data; no
 * steps are appended, and Setup ends at once.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using UnityEngine;

    public class TaskInjectDataLivingMetal : TaskInjectData<LivingMetal>
    {
        public TaskInjectDataLivingMetal(LivingMetal obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            this.AddAction(new ActionLivingMetalRaiseTo(this.item, this.item.data.height));
            yield break;
        }
    }
}

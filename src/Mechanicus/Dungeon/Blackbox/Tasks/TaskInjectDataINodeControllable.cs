/*
 * Injection task for controllable nodes whose Setup queues nothing and ends at once, so running it
 * has no effect beyond the base null check.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Config;

    public class TaskInjectDataINodeControllable : TaskInjectData<INodeControllable>
    {
        public TaskInjectDataINodeControllable(INodeControllable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            yield break;
        }
    }
}

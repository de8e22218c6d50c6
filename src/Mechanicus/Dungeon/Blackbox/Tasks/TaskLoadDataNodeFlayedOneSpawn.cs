/*
 * Load task for a spawn node whose Setup ends at once, so loading one does nothing beyond the base
 * null check.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;

    public class TaskLoadDataNodeFlayedOneSpawn : TaskLoadData<NodeFlayedOneSpawn>
    {
        public TaskLoadDataNodeFlayedOneSpawn(NodeFlayedOneSpawn obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            yield break;
        }
    }
}

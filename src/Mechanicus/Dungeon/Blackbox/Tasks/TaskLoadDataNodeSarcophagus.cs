using Mechanicus.Dungeon.Entities;
using System.Collections;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeSarcophagus : TaskLoadData<NodeSarcophagus>
    {
        public TaskLoadDataNodeSarcophagus(NodeSarcophagus obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            yield break;
        }
    }
}

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeNecronCtanFireballStatic : TaskLoadData<NodeNecronCtanFireballStatic>
    {
        public TaskLoadDataNodeNecronCtanFireballStatic(NodeNecronCtanFireballStatic obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            if (SearchAllConstraints.Dead(item))
            {
                AppendStep(new StepFmodEventInstanceStop(item.sfxPresenceEvent, 0.3f));
            }
            else
            {
                AppendStep(new StepFmodEventInstanceStart(item.sfxPresenceEvent, 1));
            }
            yield break;
        }
    }
}

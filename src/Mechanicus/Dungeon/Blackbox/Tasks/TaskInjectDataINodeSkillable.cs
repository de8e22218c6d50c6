/*
 * Injection task for skillable nodes. After the base null check, Setup yields nothing, so the task
 * finishes without queuing any step or action.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Config;

    public class TaskInjectDataINodeSkillable : TaskInjectData<INodeSkillable>
    {
        public TaskInjectDataINodeSkillable(INodeSkillable obj) : base(obj)
        {

        }

        override protected IEnumerator Setup()
        {
            yield break;
        }
    }
}

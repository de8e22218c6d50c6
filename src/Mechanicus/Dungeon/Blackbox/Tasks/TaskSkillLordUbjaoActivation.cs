/*
 * Area-trigger task that finds the Lord Ubjao node and applies its activation game effect, or ends
 * with no effect if no such node exists. Both interface setters ignore their argument, so nothing
 * from the trigger is stored.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoActivation : Task, ITaskIAreaTriggerTask
    {
        private NodeNecronLordUbjao ubjao;

        public override IEnumerator Execute()
        {
            ubjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();
            if (ubjao == null) yield break;
            
            Apply(new GameEffectNodeNecronLordUbjaoActivation(ubjao));
        }

        void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable){}
        void ITaskIAreaTriggerTask.SetAreaTriggerTask(IAreaTrigger areaTrigger){}
    }
}

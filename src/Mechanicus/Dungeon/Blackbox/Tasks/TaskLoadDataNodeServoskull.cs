using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskLoadDataNodeServoskull : TaskLoadData<NodeServoskull>
    {
        public TaskLoadDataNodeServoskull(NodeServoskull obj) : base(obj) { }

        protected override IEnumerator Setup()
        {
            IEquipment equipment = item.data.GetEquipment();
            EquipmentBehaviourServoskull behaviours = equipment.Get<EquipmentBehaviourServoskull>();

            if (item.data.Follow != null)
            {
                AddAction<ActionNodeServoskullSetFollow>(new ActionNodeServoskullSetFollow(item, item.data.Follow, item.data.indexFollowPoint));
            }
            yield break;
        }
    }
}

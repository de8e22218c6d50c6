/*
 * Brings a spawned entity into the battle. It runs object and node setup, enters the room, records
 * a room change to BattleManager.room and refreshes the entity's data. It then applies player
 * buffs when the node has an INodeBuffable component.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEntityInitialize : TaskItem<IEntity>
    {
        public TaskEntityInitialize(IEntity entity) : base(entity)
        {
        }

        public override IEnumerator Execute()
        {
            yield return Execute(new TaskObjectInitialize(item.GetComponent()));

            yield return Execute(new TaskNodeInit(item.GetNode().Get()));
            
            yield return Execute(new TaskNodeRoomEnter(item.GetNode().Get()));
            
            // Added as an action rather than awaited as a task like the steps around it.
            AddAction(new ActionNodeChangeRoom(item.GetNode().Get(), BattleManager.room));
            
            item.RefreshData();

            // No INodeBuffable component on the node means no buffs are applied.
            var nodeBuffable = item.GetNode().Get().GetComponent<INodeBuffable>();
            if (nodeBuffable != null)
            {
                yield return Execute(new TaskNodePlayerBuffApply(nodeBuffable.GetNodePlayer(), item.GetNode().Get()));
            }
        }
    }
}

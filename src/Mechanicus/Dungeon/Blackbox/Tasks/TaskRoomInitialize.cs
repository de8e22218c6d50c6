/*
 * Initializes the objects of one room in this order: its template when there is one, its default
 * entity container, each LivingMetal under it, inactive ones included, then each active node from
 * SearchNodeFactory except those belonging to playable Mechanicus nodes. It ends by waiting one
 * frame.
 */
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskRoomInitialize : Task
    {
        private Room room;

        public TaskRoomInitialize(Room room)
        {
            this.room = room;
        }

        public override IEnumerator Execute()
        {
            if (room.template != null)
            {
                yield return Execute(new TaskObjectInitialize(room.template));
            }

            yield return Execute(new TaskObjectInitialize(room.defaultEntityContainer));

            foreach (LivingMetal livingMetal in room.GetComponentsInChildren<LivingMetal>(true))
            {
                yield return Execute(new TaskObjectInitialize(livingMetal));
            }

            foreach (INode node in SearchNodeFactory.GetAllActive())
            {
                bool skip = false;

                // The match compares the objects returned by Get, so any active node whose object
                // belongs to a playable Mechanicus node is skipped; each active node is checked
                // against the whole playable list.
                foreach(INodePlayable nodePlayable in DungeonManager.GetAllMechanicusPlayable())
                {
                    if(nodePlayable.Get() == node.Get())
                    {
                        skip = true;
                        break;
                    }
                }

                if (skip)
                {
                    continue;
                }

                yield return Execute(new TaskNodeInit(node.Get()));
            }

            yield return new CustomWaitForNextFrame();
        }
    }
}

/*
 * Switches the battle to a given room as a coroutine. It records an ActionSetRoom, waits for the
 * grid manager to build its grids, then runs two passes over the room items: BeforeActivate first,
 * then Activate. Each pass starts with the matching optional callback from the caller. A frame
 * wait separates the passes, so every BeforeActivate call has returned before any Activate call
 * starts.
 */
using System;
using System.Collections;
using Action = System.Action;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleSetRoom : Task
    {
        private readonly Room room;
        private Action onBeforeActivate;

        private Action onActivate;

        public TaskBattleSetRoom (Room room, Action onBeforeActivate, Action onActivate)
        {
            this.room = room;
            this.onBeforeActivate = onBeforeActivate;
            this.onActivate = onActivate;
        }

        public override IEnumerator Execute ()
        {
            yield return new CustomWaitForNextFrame();
            AddAction(new ActionSetRoom(room));
            // The grids are built after the room action is queued and before any callback runs, so
            // callbacks and item hooks run only once the CreateGrids coroutine has finished.
            yield return BattleManager.GridManager.CreateGrids();

            yield return new CustomWaitForNextFrame();
            if (onBeforeActivate != null)
            {
                onBeforeActivate();
            }
            
            // Items come from two separate sources, the children of the battle object and the
            // search factory, and each list is iterated on its own.
            foreach (IGroupRoomItemSearchable groupRoomItem in BattleManager.go.GetComponentsInChildren<IGroupRoomItemSearchable>())
            {
                groupRoomItem.BeforeActivate();
            }
            
            foreach (IGroupRoomItemSearchable iRoomItem in SearchIRoomItemFactory.GetAll())
            {
                iRoomItem.BeforeActivate();
            }

            yield return new CustomWaitForNextFrame();
            if (onActivate != null)
            {
                onActivate();
            }
            
            foreach (IGroupRoomItemSearchable groupRoomItem in BattleManager.go.GetComponentsInChildren<IGroupRoomItemSearchable>())
            {
                groupRoomItem.Activate();
            }
            
            foreach (IGroupRoomItemSearchable iRoomItem in SearchIRoomItemFactory.GetAll())
            {
                iRoomItem.Activate();
            }

            yield return new CustomWaitForNextFrame();
        }
    }
}

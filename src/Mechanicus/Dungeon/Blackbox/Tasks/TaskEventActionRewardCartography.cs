/*
 * Reveals map tiles as an event reward. After the base flow it collects room tiles according to
 * roomTileReveal, hands the list to a cartography action for the mechanicus player, and queues a
 * dialog step naming the kind of reveal.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionRewardCartography : TaskEventActionReward
    {
        private readonly DungeonEventDialogAction.ROOMTILE_REVEAL roomTileReveal;

        public TaskEventActionRewardCartography (DungeonEventDialogActionReward dialogAction, DungeonEventDialogAction.ROOMTILE_REVEAL roomTileReveal) : base(dialogAction)
        {
            this.roomTileReveal = roomTileReveal;
        }

        public override IEnumerator Execute ()
        {
            yield return base.Execute();
            
            List<RoomTile> roomTiles = new List<RoomTile>();

            // Any other reveal value leaves the list empty, yet the action and the step are still
            // queued.
            switch (roomTileReveal)
            {
                case DungeonEventDialogAction.ROOMTILE_REVEAL.ALL:
                    roomTiles.AddRange(DungeonManager.map.GetRoomTiles());
                    break;
                
                case DungeonEventDialogAction.ROOMTILE_REVEAL.NEIGHBORS:
                    // A tile is kept when one of its connections has either end at the player's
                    // room position. A tile is added once per matching connection, so a tile with
                    // two such connections appears twice in the list.
                    foreach (RoomTile roomTile in DungeonManager.map.GetRoomTiles())
                    {
                        foreach (RoomConnection connection in roomTile.GetConnections())
                        {
                            if (connection.GetRoom2().GetPosition() == DungeonManager.GetMechanicus().data.room || connection.GetRoom1().GetPosition() == DungeonManager.GetMechanicus().data.room)
                            {
                                roomTiles.Add(roomTile);
                            }
                        }
                    }
                    break;
            }
            
            AddAction(new ActionNodePlayerCartography(DungeonManager.GetMechanicus(), roomTiles));
            AppendStep(new StepUIDungeonEventDialogAddRewardCartography(roomTileReveal));
        }
    }
}

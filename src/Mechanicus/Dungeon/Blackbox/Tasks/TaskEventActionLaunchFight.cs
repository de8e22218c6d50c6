/*
 * Picks the room and room template for a fight in the player's current room and launches the
 * battle. The constructor makes the choice: a room tile that already holds room data keeps it.
 * Otherwise a random room is drawn from the library for the mission tileset, the room type and the
 * story's necron countdown, and rooms the player has not met yet come first. A chosen room is
 * recorded as encountered during construction, before Execute runs. Execute does nothing without a
 * room, records the battle unless the fight was preset or overridden, and then runs the battle
 * launch task.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionLaunchFight : Task
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private RoomData roomData;
		private RoomTemplateData.TEMPLATE roomTemplate;
		/// <summary>
		/// Callers read this after construction to learn whether Execute will launch anything; it
		/// is true exactly when a room was chosen.
		/// </summary>
		public bool hasFight;
		/// <summary>
		/// Set when the room came with the tile or a template was forced; such fights are left out
		/// of the ark's battle record.
		/// </summary>
		private bool fightOverrided;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionLaunchFight()
		{
			RoomTile roomTile = DungeonManager.map.GetRoom(DungeonManager.GetMechanicus().data.room);

			roomData = roomTile.GetRoomData();
			roomTemplate = roomTile.GetRoomTemplate();

            if (roomTile.GetRoomData() == null)
            {
                if (!this.GetFightData(roomTile, true))
                {
                    this.GetFightData(roomTile, false);
                }
            }
            else
            {
                fightOverrided = true;
            }

            if (roomData == null)
            {
                hasFight = false;
            }
            else
            {
                hasFight = true;
                // The encounter is stored at construction, so building the task is enough to mark
                // the room as met, even if Execute is never run.
                DungeonManager.GetMechanicus().data.AddRoomEncounter(this.roomData);
            }
        }

        private bool GetFightData(RoomTile roomTile, bool checkInBattleDone)
        {
            var availableRooms = AssetLibrary.Get<DungeonLibrary>().GetAvailable(DungeonManager.mission.tileset, roomTile.GetRoomType(), SaveManager.Get().dataArk.story.OverallNecronCountdown);

            if (availableRooms != null)
            {
                var noDone = new List<RoomData>();

                foreach (RoomData availableRoom in availableRooms)
                {
                    noDone.Add(availableRoom);
                }

                // Runs backwards so that RemoveAt does not shift entries still to be checked; with
                // rooms A, B, C where B was met, i goes 2, 1, 0 and only B is removed, leaving A
                // and C.
                for (int i = noDone.Count - 1; i >= 0; i--)
                {
                    if (DungeonManager.GetMechanicus().data.HasEncounterRoom(noDone[i]))
                    {
                        noDone.RemoveAt(i);
                    }
                }

                if (noDone.Count > 0)
                {
                    roomData = noDone.GetRandom();
                }
                else
                {
                    // When every available room has been met, repeats are allowed and the draw
                    // covers the full list.
                    roomData = availableRooms.GetRandom();
                }
                
                // The template is drawn with the same necron countdown that filtered the rooms.
                RoomTemplateData roomTemplateData = roomData.GetRandomAvailableTemplate(SaveManager.Get().dataArk.story.OverallNecronCountdown);
                
                roomTemplate = roomTemplateData.template;

                return true;
            }

            // Reached only when the library gave no list; roomData stays null, and the constructor
            // then sets hasFight to false.
            return false;
        }

        public void OverrideTemplate(RoomTemplateData.TEMPLATE template)
        {
            roomTemplate = template;
            fightOverrided = true;
        }

        public override IEnumerator Execute()
        {
            if (hasFight == false)
            {
                yield break;
            }

            // Without an override, the room and template drawn here are added to the ark's battle
            // record before the battle starts.
            if (!fightOverrided)
            {
                SaveManager.Get().dataArk.battle.AddBattle(roomData, roomTemplate);
            }
            
            yield return Execute(new TaskExploLaunchBattle(roomData, roomTemplate));
        }
	}
}

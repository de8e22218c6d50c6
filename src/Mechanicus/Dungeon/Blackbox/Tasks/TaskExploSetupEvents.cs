/*
 * Places dungeon events on a generated map for one mission and reports through Failed whether
 * placement worked. Execute picks the start room first. It then lets the primary objective's own
 * task and any custom-event task place their events, scatters extra fight and glyph events over
 * random rooms, and adds an opened-door event on both sides of each connection. The fail flag is
 * shared by all steps; Execute stops early when it is set after the start room, the objective or
 * the custom events. GetStartRoom has a value only after FindStartRoom has succeeded.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploSetupEvents : Task
    {
        private Mission mission;
        private Map map;
        /// <summary>
        /// The number of random fights the caller asks for on top of the mission's minimum.
        /// </summary>
        private readonly int additionalFights;
        private RoomTile startRoom;
        /// <summary>
        /// Set to true by any step that cannot place a required event and never reset to false.
        /// </summary>
        private bool fail;

        public TaskExploSetupEvents(Mission mission, Map map, int additionalFights)
        {
            this.mission = mission;
            this.map = map;
            this.additionalFights = additionalFights;
        }

        public override IEnumerator Execute()
        {
            yield return FindStartRoom();

            if (this.fail)
            {
                yield break;
            }

            yield return SetupObjectiveEvents(mission.primaryObjective);

            if (this.fail)
            {
                yield break;
            }

            foreach (INodeDungeonEvent nodeDungeonEvent in DungeonManager.map.GetAllEvents())
            {
                
            }

            if (mission.customEvents != null)
            {
                foreach(DungeonEvent dungeonEvent in mission.customEvents)
                {

                }

                // Custom events are placed by their own task, which gets the same map and mission;
                // its failure is copied into fail.
                ITaskExploSetupEventObjective taskCustomEvents = new TaskExploEventCustomEvents(mission.customEvents);
                taskCustomEvents.SetMap(this.map);
                taskCustomEvents.SetMission(this.mission);
                yield return this.Execute(taskCustomEvents);

                if (taskCustomEvents.Fail())
                {
                    this.fail = true;
                }

                if (this.fail)
                {
                    yield break;
                }
            }

            // Random fights still needed: mission minimum plus the caller's extra fights, minus
            // the fights the mission already has, plus one. Example: minAutoFights 3,
            // additionalFights 1 and GetNbFights 2 give 3 + 1 - 2 + 1 = 3 fights; a zero or
            // negative result adds none.
            int nbFights = mission.minAutoFights + this.additionalFights - mission.GetNbFights() + 1;

            // Sector boss and tutorial missions never get random fights.
            if (!mission.isSectorBoss && !mission.isTutorial && nbFights > 0)
            {
                for(int i = 0; i < nbFights; i++)
                {
                    // The room list is rebuilt and shuffled again for each fight, so each fight
                    // tries the rooms in a new random order, and the first room whose AddEvent
                    // accepts the event takes it.
                    List<RoomTile> roomTiles = map.GetRoomTiles().ToList();
                    roomTiles.Shuffle();

                    if(roomTiles.Count == 0)
                    {
                        break;
                    }

                    DungeonEvent dungeonEvent = AssetLibrary.Get<MissionLibrary>().events.GetRandomFightEvent();
                    bool eventAdded = false;

                    foreach(RoomTile roomTile in roomTiles)
                    {
                        if (roomTile.AddEvent(dungeonEvent))
                        {
                            eventAdded = true;
                            break;
                        }
                    }

                    // If no room accepts this fight the loop ends, so fewer than nbFights fights
                    // can be placed without setting fail.
                    if (!eventAdded)
                    {
                        break;
                    }
                }
            }

            if(mission.minGlyphEvents > 0)
            {
                // The story's overall Necron countdown is read once and used both to pick each
                // glyph event and to draw its glyphs.
                float restoredPercent = SaveManager.Get().dataArk.story.OverallNecronCountdown;
                
                for (int i = 0; i < mission.minGlyphEvents; i++)
                {
                    List<RoomTile> roomTiles = map.GetRoomTiles().ToList();
                    roomTiles.Shuffle();

                    if (roomTiles.Count == 0)
                    {
                        break;
                    }

                    DungeonEvent dungeonEvent = AssetLibrary.Get<MissionLibrary>().events.GetRandomGlyphEvent(restoredPercent);
                    // The number of glyphs drawn follows the chosen event's nbGlyphs, and they are
                    // handed to AddEvent together with the event.
                    List<Glyph> glyphs = AssetLibrary.Get<MissionLibrary>().events.GetRandomGlyphs(dungeonEvent.nbGlyphs, restoredPercent);
                    bool eventAdded = false;

                    foreach (RoomTile roomTile in roomTiles)
                    {
                        if (roomTile.AddEvent(dungeonEvent, null, glyphs))
                        {
                            eventAdded = true;
                            break;
                        }
                    }

                    // As with fights, a glyph event that no room accepts ends the loop early
                    // without setting fail.
                    if (!eventAdded)
                    {
                        break;
                    }
                }
            }

            // The same opened-door event is added in both directions of each connection, Room1 to
            // Room2 and Room2 to Room1. This step reads DungeonManager.map, not the map passed to
            // the constructor.
            DungeonEvent doorEvent = AssetLibrary.Get<MissionLibrary>().events.GetOpenedDoorEvent();
            foreach (RoomConnection roomConnection in DungeonManager.map.GetRoomConnections())
            {
                roomConnection.AddDoorEvent(doorEvent, roomConnection.GetRoom1(), roomConnection.GetRoom2());
                roomConnection.AddDoorEvent(doorEvent, roomConnection.GetRoom2(), roomConnection.GetRoom1());
            }
        }

        /// <summary>
        /// The start room is the room farthest from the point returned by FindCentroid for all room
        /// positions. Example: with distances 4, 2 and 6, the third room wins. Because the
        /// comparison is strict, a tie keeps the room found first. If there are no rooms, or the
        /// chosen room rejects the start event, fail is set and no start room is stored on the map.
        /// </summary>
        private IEnumerator FindStartRoom()
        {
            List<Vector2> roomsPositions = new List<Vector2>();

            foreach(RoomTile roomTile in map.GetRoomTiles())
            {
                roomsPositions.Add(roomTile.GetPosition());
            }

            Vector2 roomsCentroid = roomsPositions.FindCentroid();

            this.startRoom = null;
            // Starting at float.MinValue means the first room always wins the first comparison,
            // since a distance is never negative.
            float maxDistantRoom = float.MinValue;

            foreach (RoomTile roomTile in map.GetRoomTiles())
            {
                float roomDistance = Vector2.Distance(roomsCentroid, roomTile.GetPosition());

                if (roomDistance > maxDistantRoom)
                {
                    startRoom = roomTile;
                    maxDistantRoom = roomDistance;
                }
            }

            if (startRoom == null)
            {
                this.fail = true;
                yield break;
            }

            DungeonEvent dungeonEvent = AssetLibrary.Get<MissionLibrary>().events.GetRandomStartEvent();

            if (!startRoom.AddEvent(dungeonEvent))
            {
                this.fail = true;
                yield break;
            }

            map.SetStartRoom(this.startRoom);
        }

        /// <summary>
        /// Places one lord fight event. The event returns candidate distances from the start,
        /// computed from the farthest room's distance; these are shuffled, and the rooms at each
        /// distance are tried in random order until one accepts. If there are no candidate
        /// distances, or no room accepts, fail is set.
        /// </summary>
        private IEnumerator SetupLordFight()
        {
            DungeonEvent fightLordEvent = AssetLibrary.Get<MissionLibrary>().events.GetRandomLordFightEvent();
            List<int> orderedRoomPositions = fightLordEvent.GetRandomRoomPositions(map.GetFarthestRoomPositionFromStart()).ToList();
            orderedRoomPositions.Shuffle();

            if (orderedRoomPositions.Count == 0)
            {
                this.fail = true;
                yield break;
            }

            bool eventAdded = false;

            foreach (int distanceFromStart in orderedRoomPositions)
            {
                List<RoomTile> roomTiles = map.GetRoomsAtPositionFromStart(distanceFromStart).ToList();
                roomTiles.Shuffle();

                foreach (RoomTile roomTile in roomTiles)
                {
                    if (roomTile.AddEvent(fightLordEvent))
                    {
                        eventAdded = true;
                        break;
                    }
                }

                if (eventAdded)
                {
                    break;
                }
            }

            if (!eventAdded)
            {
                this.fail = true;
            }
        }

        /// <summary>
        /// Each objective supplies its own placement task; if that task is missing or reports
        /// failure, fail is set and Execute stops.
        /// </summary>
        private IEnumerator SetupObjectiveEvents(MissionObjective objective)
        {
            ITaskExploSetupEventObjective taskEventObjective = objective.GetObjective().GetTaskEvent();
            if (taskEventObjective == null)
            {
                this.fail = true;
                yield break;
            }

            taskEventObjective.SetMap(this.map);
            taskEventObjective.SetMission(this.mission);
            yield return this.Execute(taskEventObjective);

            if (taskEventObjective.Fail())
            {
                this.fail = true;
            }
        }

        /// <summary>
        /// Null until FindStartRoom succeeds.
        /// </summary>
        public RoomTile GetStartRoom()
        {
            return this.startRoom;
        }

        public bool Failed()
        {
            return this.fail;
        }
    }
}

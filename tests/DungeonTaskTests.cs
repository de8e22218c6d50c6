/*
 * Builds the exploration dungeon with the task and routine the game uses, on small hand-made
 * libraries, and checks that a seeded run is connected and repeatable. Setup resets the game and
 * save, then fills the map, exploration and mission libraries with blank defaults. It adds one
 * four-cell room shape, a start event and a door event, then activates the libraries and sets a
 * six-room tutorial mission. Generate steps the task until it finishes, checks the rooms, events
 * and connectivity, and returns a text summary of the layout, so that runs can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>The exploration dungeon as the game builds it: TaskExploGenerateDungeon run through the blackbox routine.</summary>
public class DungeonTaskTests
{
    // The least the task needs: a save, the map, exploration and mission libraries, and a mission with an empty objective.
    static void Setup()
    {
        Game.Reset();
        BlackboxManager.timeline = new Timeline();
        SaveManager.RefreshSaveStates();
        SaveManager.New();

        var libraries = new GameObject("libraries");
        // The object stays inactive while its components are filled. Unity then defers their Awake
        // until SetActive(true), when the data is in place.
        libraries.SetActive(false);
        var mapLibrary = libraries.AddComponent<MapLibrary>();
        Blank.Fill(mapLibrary, null);
        var shape = (RoomShape)Blank.AddOne(mapLibrary, "roomShapes", null);
        // The room shape is a single 2 by 2 block of cells.
        shape.cells = new List<Vector2> { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        shape.prefabShape.AddComponent<MeshRenderer>();
        foreach (var mesh in new[] { "meshArea", "meshBorders", "meshWalls" })
            ((Component)Blank.Get(mapLibrary.roomTile, mesh)).gameObject.AddComponent<MeshFilter>();
        Blank.AddOne(mapLibrary, "columnShapes", null);
        Blank.AddOne(mapLibrary, "gridTiles", null);
        Blank.Fill(libraries.AddComponent<ExplorationLibrary>(), null);
        var missionLibrary = libraries.AddComponent<MissionLibrary>();
        Blank.Fill(missionLibrary, null);
        var start = Host.Asset<DungeonEvent>("start", e => e.type = DungeonEvent.TYPE.EMPTY);
        start.node = Host.Prefab("start", typeof(NodeDungeonEventDefault)).GetComponent<NodeDungeonEventDefault>();
        Blank.Fill(start.node, null);
        ((List<DungeonEvent>)Blank.Get(missionLibrary.events, "startEvents")).Add(start);
        var door = Host.Asset<DungeonEvent>("door", e => e.type = DungeonEvent.TYPE.DOOR);
        door.node = Host.Prefab("door", typeof(NodeDungeonEventDoor)).GetComponent<NodeDungeonEventDoor>();
        Blank.Fill(door.node, null);
        // The event used for doors that open between connected rooms.
        Blank.Set(missionLibrary.events, "openedDoorEvent", door);
        libraries.SetActive(true);

        DungeonManager.mapContainer = new GameObject("map").transform;
        DungeonManager.mission = Host.Asset<Mission>("mission", m =>
        {
            // A minimum of six rooms. Generate below asserts exactly six.
            m.minNbRooms = 6;
            m.isTutorial = true;
            m.primaryObjective = new MissionObjective { completeSpecificsEvents = new ObjectiveCompleteSpecificsEvents { dungeonEvents = new List<DungeonEvent>() } };
        });
    }

    // The rooms' positions and, per room, the positions of the rooms it connects to.
    static List<string> Generate(int seed)
    {
        Setup();
        var routine = new BlackboxRoutine();
        routine.StartRoutine(BlackboxManager.Execute(new TaskExploGenerateDungeon(seed), "test"));
        // At most 600 steps of 0.25 s, which is 150 s of game time. The loop stops as soon as no
        // routine is left, and each step advances the timeline by the frame's delta before
        // updating the routine.
        for (int i = 0; i < 600 && routine.routines.Count > 0; i++)
        {
            Host.Step(0.25f);
            BlackboxManager.timeline.Update(Time.deltaTime);
            routine.Update();
        }
        // An empty list means the task finished within the cap instead of running out of steps.
        Assert.Empty(routine.routines);

        var map = DungeonManager.map;
        var rooms = map.GetRoomTiles().ToList();
        Assert.Equal(6, rooms.Count);
        Assert.Contains(map.GetStartRoom(), rooms);
        // The start event and, on each connection, a door each way were spawned.
        Assert.Equal(1 + 2 * map.GetRoomConnections().Count(), map.GetAllEvents().Count());

        // Every room is reached from the start room over its connections.
        var reached = new HashSet<RoomTile> { map.GetStartRoom() };
        // A flood fill over the room connections. Passes repeat until one adds nothing, and a
        // connection with exactly one reached room adds the other.
        for (var grew = true; grew;)
        {
            grew = false;
            foreach (var c in map.GetRoomConnections())
                if (reached.Contains(c.GetRoom1()) != reached.Contains(c.GetRoom2())) { reached.Add(c.GetRoom1()); reached.Add(c.GetRoom2()); grew = true; }
        }
        // Equal counts mean every room was reached, because only the start room and the rooms on
        // connections go into the set.
        Assert.Equal(rooms.Count, reached.Count);

        // Each line gives a room's position, then its neighbours' positions sorted by x and then
        // y. Two runs compare equal when they give the same rooms in the same order with the same
        // links, whatever order the connections were stored in.
        return rooms.Select(r => r.GetPosition() + " to " + string.Join(" ", r.GetConnections().Select(c => (c.GetRoom1() == r ? c.GetRoom2() : c.GetRoom1()).GetPosition()).OrderBy(p => p.x).ThenBy(p => p.y))).ToList();
    }

    [Fact]
    public void A_seeded_dungeon_task_connects_every_room_to_the_start_and_comes_out_the_same_for_the_same_seed()
    {
        var first = Generate(7);
        // The same seed must give the same lines, in the same order.
        Assert.Equal(first, Generate(7));
        // Seeds 7 and 8 must give different layouts.
        Assert.NotEqual(first, Generate(8));
    }
}

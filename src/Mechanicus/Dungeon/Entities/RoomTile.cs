/*
 * Represents one room of the dungeon grid as a scene object: it keeps the room's RoomTileData,
 * builds its floor, border and wall meshes from the shape's cells, and works out the free tiles
 * around it and three candidate spots for node events. Connections added through AddConnection
 * feed both the BFS neighbour set and GenerateDoors, so rooms must be connected before doors are
 * built. The expected order is Setup, then Generate, then connections and doors. Init, Visit,
 * Hide, SetCurrent and SetDungeonEventMod then switch the room between its display states, while
 * RefreshEvent keeps at most one preview icon above the room. Pointer callbacks react only when
 * CanInteract allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using ZenveVik.Utils.BFS;
using DG.Tweening;
using JetBrains.Annotations;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Input;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.UI.Window;
using UnityEngine;
using Room = Mechanicus.Dungeon.Data.Level.Room;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class RoomTile : MonoBehaviour,IBFSNode<RoomTile>
    {

        /// <summary>
        /// Shared state for the room: position, shape, event, glyphs and node events. SetData can
        /// replace it with an existing instance instead of the one built in Setup.
        /// </summary>
        [ShowInInspector] private RoomTileData data;
        [SerializeField]
        private RoomMeshArea meshArea;
        [SerializeField]
        private RoomMeshBorders meshBorders;
        [SerializeField]
        private RoomMeshWalls meshWalls;
        private MeshRenderer meshRoom;


        /// <summary>
        /// Distance in rooms from the start room, as found by the BFS; reads 0 until
        /// SetBfsDataFromStart has been called.
        /// </summary>
        [ShowInInspector]
        private int roomPositionFromStart
        {
            get { return bfsData != null ? bfsData.range : 0; }
        }
        /// <summary>
        /// Door objects built by GenerateDoors, one per connection; SetCurrent and Hide switch them
        /// on and off together.
        /// </summary>
        private List<GameObject> doors = new List<GameObject>();
        private Map map;
        
        /// <summary>
        /// Absolute grid coordinates covered by the room (position plus each shape cell); filled by
        /// Generate and used by IsNeighboor and the around-tile search.
        /// </summary>
        private HashSet<Vector2> gridPositions;
        /// <summary>
        /// Grid cells outside the room that touch it orthogonally or diagonally and lie inside the
        /// map; each appears once, even when several room cells touch it.
        /// </summary>
        private HashSet<RoomAroundTile> aroundTiles;
        private HashSet<RoomConnection> connections;
        /// <summary>
        /// Rooms on the other side of each connection; this set is what the BFS walks from this
        /// node.
        /// </summary>
        private HashSet<RoomTile> connectedRooms;
        private BFSData<RoomTile> bfsData;
        /// <summary>
        /// Three candidate positions for node events, built and shuffled in Generate and handed out
        /// by GetNextEventPosition.
        /// </summary>
        private List<Vector2> nodeEventPositions;
        /// <summary>
        /// Shape-relative cells, in contrast to gridPositions; the meshes are built from these.
        /// </summary>
        private List<Vector2> roomCells;
        /// <summary>
        /// Door node sent with the selection event by OnRoomSelected; set through
        /// SetDungeonEventMod and may be null.
        /// </summary>
        private INodeDungeonEventDoor nodeDungeonEventDoor;

        private bool interactable;
        private GameObject roomIcoCurrent;

        /// <summary>
        /// True only while the room has been made interactable and no event window, pointer move,
        /// pause menu or story screen is showing; each enter, exit and select handler checks it
        /// first.
        /// </summary>
        public bool CanInteract()
        {
            if (interactable == false)
            {
                return false;
            }

            if (UIExploEvent.isDisplayed)
            {
                return false;
            }

            if (NodeDungeonPointer.isMoving)
            {
                return false;
            }

            if (UIWindowMenuPauseDungeon.isDisplayed)
            {
                return false;
            }

            if (StoryManager.isDisplayed)
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// Must run before Generate: it stores the map and creates the data and the connection and
        /// event collections that later calls write into. The grid position is also appended to the
        /// object name, so a room at (3, 4) gets " (3, 4)" added.
        /// </summary>
        public void Setup(Map map, Vector2 position, Vector2 basePosition, RoomShape roomShape)
        {
            this.map = map;
            this.data = new RoomTileData();
            this.data.Setup(position, basePosition, roomShape);
            this.connections = new HashSet<RoomConnection>();
            this.connectedRooms = new HashSet<RoomTile>();
            this.nodeEventPositions = new List<Vector2>();
            this.gameObject.name += " (" + position.x + ", " + position.y + ")";
        }
        public void SetData(RoomTileData data)
        {
            this.data = data;
        }



        /// <summary>
        /// Records the room content, then walks the shape cells once to fill gridPositions and
        /// roomCells and to track three extreme cells. A cell replaces a tracked extreme only when
        /// it is on the required side on both axes. Example with position (5,5) and cells
        /// (0,0),(1,0),(0,1): all three start at (5,5); (6,5) becomes positionMaxX and (5,6)
        /// becomes positionMaxY, while positionMinX stays (5,5).
        /// </summary>
        public void Generate(RoomData roomData,RoomTemplateData.TEMPLATE template, Room.TYPE roomType)
        {
            data.roomData = roomData;
            data.template = template;
            data.roomType = roomType;
            Vector2 positionMinX = Vector2.zero;
            Vector2 positionMaxY = Vector2.zero;
            Vector2 positionMaxX = Vector2.zero;
            gridPositions = new HashSet<Vector2>();
            roomCells = new List<Vector2>();
            bool find = false;
            foreach (var cell in data.roomShape.cells)
            {
                if (!find)
                {
                    positionMinX = cell + data.position;
                    positionMaxX = cell + data.position;
                    positionMaxY = cell + data.position;
                    find = true;
                }

                Vector2 gridPosition = data.position + cell;
                gridPositions.Add(gridPosition);
                roomCells.Add(cell);
                if (gridPosition.x <= positionMinX.x && gridPosition.y <= positionMinX.y)
                {
                    positionMinX = gridPosition;
                }
                if (gridPosition.x <= positionMaxY.x && gridPosition.y >= positionMaxY.y)
                {
                    positionMaxY = gridPosition;
                }
                if (gridPosition.x >= positionMaxX.x && gridPosition.y >= positionMaxX.y)
                {
                    positionMaxX = gridPosition;
                }
            }
            // Each extreme is pushed 0.3 outward along its own diagonal so that event markers sit
            // near a corner. In the example above they become (4.7,4.7), (6.3,5.3) and (4.7,6.3).
            float eventOffset = 0.3f;
            positionMinX.x -= eventOffset;
            positionMinX.y -= eventOffset;
            positionMaxX.x += eventOffset;
            positionMaxX.y += eventOffset;
            positionMaxY.x -= eventOffset;
            positionMaxY.y += eventOffset;
            
            nodeEventPositions.Add(positionMaxY);
            nodeEventPositions.Add(positionMinX);
            nodeEventPositions.Add(positionMaxX);
            // Shuffling means the order in which the three spots are handed out differs from room
            // to room.
            nodeEventPositions.Shuffle();

            // For every room cell, test its eight neighbours. Cells of the room itself and cells
            // outside the map are skipped.
            aroundTiles = new HashSet<RoomAroundTile>();

            foreach (var gridPosition in gridPositions)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Indexes 0 to 3 are the orthogonal steps and set a direction; indexes 4 to 7
                    // are diagonals and keep the BOTTOM default, which is never recorded.
                    RoomAroundTile.DIRECTION dir = RoomAroundTile.DIRECTION.BOTTOM;
                    Vector2 test = gridPosition;
                    if (i == 0)
                    {
                        test.x += 1;
                        dir = RoomAroundTile.DIRECTION.RIGHT;
                    }
                    if (i == 1)
                    {
                        test.y += 1;
                        dir = RoomAroundTile.DIRECTION.TOP;
                    }
                    if (i == 2)
                    {
                        test.x -= 1;
                        dir = RoomAroundTile.DIRECTION.LEFT;
                    }
                    if (i == 3)
                    {
                        test.y -= 1;
                        dir = RoomAroundTile.DIRECTION.BOTTOM;
                    }
                    if (i == 4)
                    {
                        test.x += 1;
                        test.y += 1;
                    }
                    if (i == 5)
                    {
                        test.x += 1;
                        test.y -= 1;
                    }
                    if (i == 6)
                    {
                        test.x -= 1;
                        test.y += 1;
                    }
                    if (i == 7)
                    {
                        test.x -= 1;
                        test.y -= 1;
                    }
                    if (gridPositions.Contains(test))
                    {
                        continue;
                    }
                    if (!map.InMap(test))
                    {
                        continue;
                    }
                    // GetTileAround returns the existing tile for a position when there is one, so
                    // a tile touched by several room cells gathers all its directions on one
                    // object.
                    RoomAroundTile tile = GetTileAround(test);

                    // Only orthogonal neighbours record a direction, which is the side of the room
                    // the tile lies on. Diagonal tiles are still stored, but they never match
                    // GetAvailableAroundTiles.
                    if (i <= 3)
                    {
                        tile.AddDirection(dir);
                    }
                    aroundTiles.Add(tile);
                }
            }

            meshArea.Create(roomCells);
            meshBorders.Create(roomCells);
            meshWalls.Create(roomCells);
            

            // The meshes are shifted half a cell on x and z; the borders also go up by 0.01 so
            // they draw above the floor area.
            Vector3 areaPosition = new Vector3(-0.5f, 0f, -0.5f);
            meshArea.transform.localPosition = areaPosition;
            meshBorders.transform.localPosition = areaPosition + new Vector3(0f,0.01f,0f);
            meshWalls.transform.localPosition = areaPosition;
            // The shape prefab is placed under this room at height -0.4, and its first
            // MeshRenderer becomes meshRoom, which Init, Visit and RefreshEvent rely on.
            meshRoom = Instantiate(data.roomShape.prefabShape,new Vector3(transform.position.x,-0.4f,transform.position.z), Quaternion.identity, transform).GetComponentInChildren<MeshRenderer>();

            // A single random column shape is picked per room and placed at every child whose name
            // contains "locator". Init and Visit later toggle these columns by the same name test.
            GameObject prefab = AssetLibrary.Get<MapLibrary>().GetRandomColumnShape().prefabShape;
            foreach (Transform child in meshRoom.transform)
            {
                if(child.name.Contains("locator"))
                {
                    GameObject go = Instantiate(prefab, child);
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                }
            }


        }
        /// <summary>
        /// Builds one inactive door for each connection, placed at the connection's door position
        /// nearest this room and turned to face the first road tile of that connection. The map
        /// must be set and the connections added before this runs.
        /// </summary>
        public void GenerateDoors()
        {
            foreach (var Connection in GetConnections())
            {
                Vector2 doorPosition = Connection.GetNearestDoorPosition(this);
                Vector3 worlddoorPosition = map.GridToWorld(doorPosition, 0f);
                GameObject doorPrefab = AssetLibrary.Get<ExplorationLibrary>().prefabDoor;
                GameObject doorGameObject = GameObject.Instantiate<GameObject>(doorPrefab);
                doorGameObject.transform.SetParent(this.transform);
                // The 0.01 lift keeps the door above the floor surface.
                doorGameObject.transform.position = worlddoorPosition + new Vector3(0f, 0.01f, 0f);
                RoadTile road = Connection.GetFirstRoad(this);
                Vector3 worlRoadPosition = map.GridToWorld(road.GetPosition(), 0f);
                doorGameObject.transform.LookAt(worlRoadPosition);
                doorGameObject.SetActive(false);
                doors.Add(doorGameObject);
            }
            
        }

        /// <summary>
        /// Picks the spot for the next node event by the number already added. It is only valid
        /// while fewer than three node events are registered, since the list holds three positions.
        /// </summary>
        public Vector2 GetNextEventPosition()
        {
            return nodeEventPositions[data.nodeEvents.Count];
        }

        /// <summary>
        /// The same connection object serves both rooms, so the neighbour added is whichever of its
        /// two rooms is not this one. The hash sets ignore repeated adds.
        /// </summary>
        public void AddConnection(RoomConnection connection)
        {
            connections.Add(connection);
            if (connection.GetRoom1() == this)
            {
                connectedRooms.Add(connection.GetRoom2());
            }
            else
            {
                connectedRooms.Add(connection.GetRoom1());
            }
        }

        /// <summary>
        /// Enumerates the live set lazily, so connections must not be added while a caller is still
        /// iterating.
        /// </summary>
        public IEnumerable<RoomConnection> GetConnections()
        {
            foreach (var connection in connections)
            {
                yield return connection;
            }
        }
        /// <summary>
        /// A room carries at most one dungeon event; when CanAddEvent refuses, nothing is changed
        /// and false is returned. The glyph list is reset on every accepted event and only kept
        /// from the argument for GLYPH events.
        /// </summary>
        public bool AddEvent(DungeonEvent dungeonEvent, Objective objective=null, List<Glyph> glyphs=null)
        {
            if (!CanAddEvent(dungeonEvent))
            {
                return false;
            }
            if (objective != null)
            {
                data.eventByObjectives.Add(dungeonEvent,objective);
            }
            data.dungeonEvent = dungeonEvent;
            data.glyphs = new List<Glyph>();
            if (data.dungeonEvent.type == DungeonEvent.TYPE.GLYPH && glyphs != null )
            {
                data.glyphs = glyphs;
            }

            return true;
        }

        public void AddNodeEvent(INodeDungeonEvent nodeEvent)
        {
            data.nodeEvents.Add(nodeEvent);
        }

        public void AddNodeEventDoor(INodeDungeonEventDoor nodeEvent)
        {
            data.nodeEventsDoor.Add(nodeEvent);
        }

        public bool CanAddEvent(DungeonEvent dungeonEvent)
        {
            if (data.dungeonEvent != null) return false;
            return true;
        }

        /// <summary>
        /// Stores the BFS result for this room as measured from the start room;
        /// roomPositionFromStart reads its range.
        /// </summary>
        public void SetBfsDataFromStart(BFSData<RoomTile> data)
        {
            this.bfsData = data;
        }

        public BFSData<RoomTile> GetBfsDataFromStart()
        {
            return bfsData;
        }
        /// <summary>
        /// Linear search through aroundTiles. A new tile is returned but not stored; Generate adds
        /// it to the set itself.
        /// </summary>
        private RoomAroundTile GetTileAround(Vector2 position)
        {
            foreach (var tile in aroundTiles)
            {
                if (tile.position == position)
                {
                    return tile;
                }

            }
            return new RoomAroundTile(position);
        }

        public IEnumerable<Vector2> GetGridPositions()
        {
            return gridPositions;
        }

        public IEnumerable<RoomAroundTile> GetAroundTiles()
        {
            return aroundTiles;
        }

        public Vector2 GetPosition()
        {
            return data.position;
        }

        /// <summary>
        /// Yields the around tiles on the given side of the room that the map reports as walkable.
        /// Diagonal-only tiles never have a direction, so they are never returned.
        /// </summary>
        public IEnumerable<RoomAroundTile> GetAvailableAroundTiles(RoomAroundTile.DIRECTION direction)
        {
            foreach (var tile in aroundTiles)
            {
                if (!map.IsWalkable(tile.position))
                {
                    continue;
                }
                if (tile.GetDirections().Contains(direction))
                {
                    yield return tile;
                }
            }
        }
        public DungeonEvent GetEvent()
        {
            return data.dungeonEvent;
        }


        public List<Glyph> GetGlyphs()
        {
            return data.glyphs;
        }
        /// <summary>
        /// Regular node events come first, followed by the door node events.
        /// </summary>
        public IEnumerable<INodeDungeonEvent> GetNodeEvents()
        {
            foreach (var nodeEvent in data.nodeEvents)
            {
                yield return nodeEvent;
            }
            foreach (var nodeEventDoor in data.nodeEventsDoor)
            {
                yield return nodeEventDoor;
            }
        }
        public RoomData GetRoomData()
        {
            return data.roomData; 
        }
        public RoomTileData GetRoomTileData()
        {
            return data;
        }
        public RoomTemplateData.TEMPLATE GetRoomTemplate()
        {
            return data.template;
        }
        public Room.TYPE GetRoomType()
        {
            return data.roomType;
        }


        /// <summary>
        /// Returns null when no objective was attached to the event through AddEvent.
        /// </summary>
        [CanBeNull]
        public Objective GetObjective(DungeonEvent evt)
        {
            data.eventByObjectives.TryGetValue(evt, out var objective);
            return objective;
        }

        public override string ToString()
        {
            return base.ToString() + " position:" + GetPosition();
        }

        /// <summary>
        /// Explicit interface members give the BFS this room's connected rooms and its grid
        /// position, widened to a Vector3 with z = 0.
        /// </summary>
        HashSet<RoomTile> IBFSNode<RoomTile>.GetBFSConnectedNodes()
        {
            return connectedRooms;
        }

        Vector3 IBFSNode<RoomTile>.GetPosition()
        {
            return GetPosition();
        }

        /// <summary>
        /// Checks all eight neighbours of coord in the order top, top-right, right, bottom-right,
        /// bottom, bottom-left, left, top-left, and returns true as soon as one belongs to this
        /// room. Diagonal contact counts.
        /// </summary>
        public bool IsNeighboor(Vector2 coord)
        {
            Vector2 neigboor = coord + new Vector2(0, 1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(1, 1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(1, 0);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(1, -1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(0, -1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(-1, -1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(-1, 0);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            neigboor = coord + new Vector2(-1, 1);
            if (gridPositions.Contains(neigboor))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The decision rests on the first node event whose type is not EMPTY, DOOR or GENERIC.
        /// That event allows a reveal unless it is a fight or belongs to the mission's primary
        /// objective. A room with no such event returns false.
        /// </summary>
        public bool CanReveal()
        {
            foreach (var nodeEvent in data.nodeEvents)
            {
                var evt = nodeEvent.GetDungeonEvent();
                if (evt.type == DungeonEvent.TYPE.EMPTY)
                {
                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.DOOR)
                {
                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.GENERIC)
                {
                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.FIGHT)
                {
                    return false;
                }
                if (DungeonManager.mission.primaryObjective.GetEvents().Contains(evt))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when any node event, of any position in the list, is a fight.
        /// </summary>
        public bool IsFight()
        {
            foreach (var nodeEvent in data.nodeEvents)
            {
                var evt = nodeEvent.GetDungeonEvent();
                if (evt.type == DungeonEvent.TYPE.FIGHT)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The stored flag matters only for the mystery icon, which RefreshEvent shows while it is
        /// false.
        /// </summary>
        public void SetDisplay(bool revealEvent)
        {
            data.revealEvent = revealEvent;
            RefreshEvent();
        }
        /// <summary>
        /// The icon is placed at the world position of the shape's centroid, offset by the room
        /// position.
        /// </summary>
        public void RefreshEvent()
        {

            Vector3 eventPosition = DungeonManager.map.GridToWorld(GetPosition() + (Vector2)GetRoomTileData().roomShape.cells.FindCentroid(), 0f);
            foreach (var nodeEvent in data.nodeEvents)
            {
                var evt = nodeEvent.GetDungeonEvent();
                // When a node event has ended, the current icon is destroyed and the pass stops.
                // Later node events are not looked at in that case.
                if (nodeEvent.IsEnded)
                {
                    if (roomIcoCurrent != null)
                    {
                        Destroy(roomIcoCurrent);
                    }
                    return;
                }
                // An icon that already exists is kept. After one is created, the next node event
                // in the list either returns here or destroys it if that event has ended.
                if (roomIcoCurrent != null)
                {
                    return;
                }
                if (evt.type == DungeonEvent.TYPE.EMPTY)
                {
                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.DOOR)
                {
                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.GENERIC)
                {
                    continue;
                }
                // An event belonging to the primary objective takes the objective icon before its
                // fight or glyph type is looked at.
                if (DungeonManager.mission.primaryObjective.GetEvents().Contains(evt))
                {
                    roomIcoCurrent = Instantiate(AssetLibrary.Get<ExplorationLibrary>().roomIcoObjective, meshRoom.transform);
                    roomIcoCurrent.transform.position = eventPosition;
                    continue;
                }

                if (evt.type == DungeonEvent.TYPE.FIGHT)
                {
                    if (evt.roomType == global::Mechanicus.Dungeon.Data.Level.Room.TYPE.LORD)
                    {

                        roomIcoCurrent = Instantiate(AssetLibrary.Get<ExplorationLibrary>().roomIcoFightLord, meshRoom.transform);
                        roomIcoCurrent.transform.position = eventPosition;
                        roomIcoCurrent.GetComponent<RoomTilePreviewIcon>().CreateLord(this);

                    }
                    else
                    {
                        roomIcoCurrent = Instantiate(AssetLibrary.Get<ExplorationLibrary>().roomIcoFight, meshRoom.transform);
                        roomIcoCurrent.transform.position = eventPosition;
                        // The warrior preview is built step by step in a coroutine only while the
                        // object is active in the hierarchy, because StartCoroutine requires that.
                        // Otherwise it is built in a single call.
                        if (this.gameObject.activeInHierarchy == true)
                        {
                            StartCoroutine(roomIcoCurrent.GetComponent<RoomTilePreviewIcon>().CreateWarriorsSequence(this));
                        }
                        else
                        {
                            roomIcoCurrent.GetComponent<RoomTilePreviewIcon>().CreateWarriors(this);
                        }
                    }

                    continue;
                }
                if (evt.type == DungeonEvent.TYPE.GLYPH)
                {
                    // A glyph icon is shown only when a random glyph and its first action exist;
                    // otherwise the event is passed over without an icon.
                    Glyph glyph = GetGlyphs().GetRandom();
                    if (glyph == null)
                        continue;
                    DungeonEventDialogAction action = glyph.actions[0];
                    if (action == null)
                        continue;
                    roomIcoCurrent = Instantiate(AssetLibrary.Get<ExplorationLibrary>().roomIcoGlyph, meshRoom.transform);
                    roomIcoCurrent.transform.position = eventPosition;
                    continue;
                }
                // Any other event type gets the mystery icon only while the room is not revealed.
                if (data.revealEvent == false)
                {

                    roomIcoCurrent = Instantiate(AssetLibrary.Get<ExplorationLibrary>().roomIcoMystery, meshRoom.transform);
                    roomIcoCurrent.transform.position = eventPosition;
                    continue;
                }
            }

        }

        /// <summary>
        /// Sets the unexplored look: floor area, room mesh, columns and walls are hidden, and only
        /// the borders stay visible.
        /// </summary>
        public void Init()
        {
            meshArea.gameObject.SetActive(false);

            meshRoom.enabled = false;
            

            foreach (Transform child in meshRoom.transform)
            {
                if (child.name.Contains("locator"))
                {
                    child.GetComponentInChildren<MeshRenderer>().enabled = false;
                }
            }

            meshWalls.gameObject.SetActive(false);
            meshBorders.gameObject.SetActive(true);

            
            
        }

        /// <summary>
        /// Shows the explored look: the floor area at a low intensity of 0.16, the room mesh and
        /// the columns. The borders grow from flat to full height in 0.25 s. DOKill stops any
        /// running border tween first so two tweens do not fight over the scale.
        /// </summary>
        public void Visit()
        {
            meshArea.gameObject.SetActive(true);
            meshArea.GetComponent<MeshRenderer>().material.SetFloat("_globalintensity",0.16f);
            meshRoom.enabled = true;
            


            foreach (Transform child in meshRoom.transform)
            {
                if (child.name.Contains("locator"))
                {
                    child.GetComponentInChildren<MeshRenderer>().enabled = true;
                }
            }

            meshBorders.gameObject.SetActive(true);
            meshBorders.transform.DOKill();
            meshBorders.transform.localScale = new Vector3(1,0,1);
            meshBorders.transform.DOScale(new Vector3(1, 1, 1), 0.25f).SetEase(global::DG.Tweening.Ease.OutExpo);

            // Visiting always reveals the event, so the mystery icon is no longer chosen.
            SetDisplay(true);
        }

        /// <summary>
        /// The floor area is scaled to zero here; SetDungeonEventMod(true) tweens it back to full
        /// size. The doors are hidden as well.
        /// </summary>
        public void Hide()
        {
            
            meshArea.gameObject.SetActive(false);
            
            meshArea.transform.localScale = Vector3.zero;

            foreach (var door in doors)
            {
                door.SetActive(false);
            }
            
        }


        /// <summary>
        /// Only the current room shows its doors; Hide turns them off again.
        /// </summary>
        public void SetCurrent()
        {
            foreach (var door in doors)
            {
                door.SetActive(true);
            }
        }

        /// <summary>
        /// Turns pointer interaction on or off and stores the door node that a later selection
        /// sends.
        /// </summary>
        public void SetDungeonEventMod(bool interactable,INodeDungeonEventDoor nodeDungeonEventDoor=null)
        {
            this.nodeDungeonEventDoor = nodeDungeonEventDoor;
            this.interactable = interactable;
            if (interactable)
            {
                meshArea.gameObject.SetActive(true);
                // 2.64 makes the floor much brighter than the 0.16 set by Visit, marking the room
                // as a choice. The area grows back from whatever scale Hide left.
                meshArea.GetComponent<MeshRenderer>().material.SetFloat("_globalintensity", 2.64f);

                meshArea.transform.DOKill();
                meshArea.transform.DOScale(new Vector3(1, 1, 1), 0.25f).SetEase(global::DG.Tweening.Ease.OutExpo);
                FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Apparitions_de_Salles");
            }
            else
            {
                // Turning interaction off also removes any hover walls still raised by
                // OnRoomEnter.
                meshWalls.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Hover feedback: the walls rise from flat to five times their height in 0.25 s, with the
        /// previous wall tween stopped first.
        /// </summary>
        public void OnRoomEnter()
        {
            if (!CanInteract())
            {
                return;
            }
            meshWalls.gameObject.SetActive(true);

            meshWalls.transform.DOKill();
            meshWalls.transform.localScale = new Vector3(1, 0, 1);

            meshWalls.transform.DOScale(new Vector3(1, 5, 1), 0.25f).SetEase(global::DG.Tweening.Ease.OutExpo);
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Rollover_sur_Icones_Portes_et_Objets");
        }

        public void OnRoomExit()
        {
            if (!CanInteract())
            {
                return;
            }
            meshWalls.gameObject.SetActive(false);
        }

        /// <summary>
        /// Sends the stored door node through the input event, which may be null if
        /// SetDungeonEventMod was called without one.
        /// </summary>
        public void OnRoomSelected()
        {
            if (!CanInteract())
            {
                return;
            }
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Bouton_Porte_et_Objets");
            InputEvents.OnEventTriggered.Dispatch(nodeDungeonEventDoor);
        }
    }
}

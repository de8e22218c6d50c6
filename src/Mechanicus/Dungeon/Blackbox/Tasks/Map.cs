using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.BFS;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using PathGrid = NesScripts.Controls.PathFind.Grid;
using PathPoint = NesScripts.Controls.PathFind.Point;

namespace Mechanicus.Dungeon.Data.Level
{
    /// <summary>
    /// The exploration map: its rooms, the roads that connect them, the events placed in them and
    /// the party's pointers. Grid positions are whole cells counted from the lower corner of the
    /// bounds (x and y of the bounds hold the map's 2D area); GridToWorld turns them into world
    /// positions on the ground plane of the map container. Room and road cells are unwalkable on
    /// the pathfinding grid, so later roads go around them.
    /// </summary>
    public class Map
    {
        public Bounds bounds;

        private readonly Transform container;
        private readonly int width;
        private readonly int height;
        private readonly PathGrid grid;

        private readonly List<RoomTile> rooms = new List<RoomTile>();
        private readonly List<RoomConnection> roomConnections = new List<RoomConnection>();
        private readonly List<NodeDungeonPointer> mechanicusPointers = new List<NodeDungeonPointer>();
        private RoomTile startRoom;

        public Map(Transform container, Bounds bounds)
        {
            this.container = container;
            this.bounds = bounds;

            width = Mathf.CeilToInt(bounds.size.x) + 1;
            height = Mathf.CeilToInt(bounds.size.y) + 1;

            bool[,] walkables = new bool[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    walkables[x, y] = true;
                }
            }
            grid = new PathGrid(walkables);
        }

        #region Grid

        public bool InMap(Vector2 gridPosition)
        {
            return gridPosition.x >= 0 && gridPosition.y >= 0 && gridPosition.x < width && gridPosition.y < height;
        }

        public bool IsWalkable(Vector2 gridPosition)
        {
            if (!InMap(gridPosition))
            {
                return false;
            }

            return grid.GetNode((int)gridPosition.x, (int)gridPosition.y).walkable;
        }

        public Vector3 GridToWorld(Vector2 gridPosition, float y = 0f)
        {
            return container.TransformPoint(new Vector3(gridPosition.x + bounds.min.x, y, gridPosition.y + bounds.min.y));
        }

        /// <summary>
        /// The map's area on the ground plane, for the camera.
        /// </summary>
        public Bounds GetCameraBounds()
        {
            return new Bounds(GridToWorld(new Vector2(bounds.size.x, bounds.size.y) / 2f), new Vector3(bounds.size.x, 0f, bounds.size.y));
        }

        private void SetUnwalkable(Vector2 gridPosition)
        {
            if (InMap(gridPosition))
            {
                grid.GetNode((int)gridPosition.x, (int)gridPosition.y).SetUnwalkable();
            }
        }

        #endregion

        #region Rooms

        /// <summary>
        /// Places a room at the grid cell of a generation position (rounded), without building it.
        /// </summary>
        public RoomTile SetupRoom(Vector2 basePosition, RoomShape roomShape)
        {
            Vector2 position = new Vector2(Mathf.Round(basePosition.x - bounds.min.x), Mathf.Round(basePosition.y - bounds.min.y));

            RoomTile room = Object.Instantiate(AssetLibrary.Get<MapLibrary>().roomTile, container);
            room.transform.position = GridToWorld(position);
            room.Setup(this, position, basePosition, roomShape);
            rooms.Add(room);

            return room;
        }

        /// <summary>
        /// Builds the room and closes its cells to the roads.
        /// </summary>
        public void GenerateRoom(RoomTile room, RoomData roomData, RoomTemplateData.TEMPLATE template, Room.TYPE roomType)
        {
            room.Generate(roomData, template, roomType);

            foreach (Vector2 gridPosition in room.GetGridPositions())
            {
                SetUnwalkable(gridPosition);
            }
        }

        public IEnumerable<RoomTile> GetRoomTiles()
        {
            return rooms;
        }

        /// <summary>
        /// Null when no room stands at this grid position.
        /// </summary>
        public RoomTile GetRoom(Vector2 position)
        {
            return rooms.FirstOrDefault(room => room.GetPosition() == position);
        }

        /// <summary>
        /// Also measures every room's distance, in rooms, from the start room.
        /// </summary>
        public void SetStartRoom(RoomTile room)
        {
            startRoom = room;

            BFSRoomTile bfs = new BFSRoomTile(room);
            bfs.returnStart = true;
            bfs.Calculate();

            foreach (BFSData<RoomTile> data in bfs.GetNodesData())
            {
                data.node.SetBfsDataFromStart(data);
            }
        }

        public RoomTile GetStartRoom()
        {
            return startRoom;
        }

        public int GetFarthestRoomPositionFromStart()
        {
            int farthest = 0;
            foreach (RoomTile room in rooms)
            {
                BFSData<RoomTile> data = room.GetBfsDataFromStart();
                if (data != null && data.range > farthest)
                {
                    farthest = data.range;
                }
            }
            return farthest;
        }

        /// <summary>
        /// Rooms at this many rooms from the start room; rooms the start cannot reach are never
        /// returned.
        /// </summary>
        public IEnumerable<RoomTile> GetRoomsAtPositionFromStart(int position)
        {
            foreach (RoomTile room in rooms)
            {
                BFSData<RoomTile> data = room.GetBfsDataFromStart();
                if (data != null && data.range == position)
                {
                    yield return room;
                }
            }
        }

        #endregion

        #region Connections

        /// <summary>
        /// Links the rooms standing at two generation positions, without building the road.
        /// </summary>
        public RoomConnection SetupConnection(Vector2 baseStart, RoomAroundTile.DIRECTION room1Direction, Vector2 baseEnd, RoomAroundTile.DIRECTION room2Direction)
        {
            RoomTile room1 = rooms.FirstOrDefault(room => room.GetRoomTileData().basePosition == baseStart);
            RoomTile room2 = rooms.FirstOrDefault(room => room.GetRoomTileData().basePosition == baseEnd);

            RoomConnection connection = new RoomConnection(grid, room1, room1Direction, room2, room2Direction);
            connection.SetBaseStart(baseStart);
            connection.SetBaseEnd(baseEnd);

            room1.AddConnection(connection);
            room2.AddConnection(connection);
            roomConnections.Add(connection);

            return connection;
        }

        /// <summary>
        /// Finds the road and lays one road tile on each cell of it; false when no road was found.
        /// </summary>
        public bool GenerateConnection(RoomConnection connection)
        {
            if (!connection.Generate())
            {
                return false;
            }

            foreach (PathPoint point in connection.GetPath())
            {
                RoadTile roadTile = connection.GetRoadTile(point);
                roadTile.transform.SetParent(container);
                roadTile.transform.position = GridToWorld(point.GetPosition());
                roadTile.Setup(this, point.GetPosition());
                connection.AddRoadTile(roadTile);
            }

            return true;
        }

        public IEnumerable<RoomConnection> GetRoomConnections()
        {
            return roomConnections;
        }

        #endregion

        /// <summary>
        /// Lays a random floor tile on each free cell that the library's pattern marks, the
        /// pattern repeating over the map.
        /// </summary>
        public void GenerateFloor()
        {
            MapLibrary library = AssetLibrary.Get<MapLibrary>();

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    Vector2 gridPosition = new Vector2(x, y);
                    if (!IsWalkable(gridPosition))
                    {
                        continue;
                    }
                    if (!library.pattern[x % library.pattern.GetLength(0), y % library.pattern.GetLength(1)])
                    {
                        continue;
                    }

                    GridTile gridTile = Object.Instantiate(library.GetRandomGridTile(), container);
                    gridTile.transform.position = GridToWorld(gridPosition);
                }
            }
        }

        #region Events

        public GameObject SpawnEvent(DungeonEvent dungeonEvent, Vector3 worldPosition)
        {
            return Object.Instantiate(dungeonEvent.node.GetGameObject(), worldPosition, Quaternion.identity, container);
        }

        /// <summary>
        /// Spawns the room's event at the room's next event position; nothing without an event.
        /// </summary>
        public T AddEvent<T>(DungeonEvent dungeonEvent, Vector2 roomPosition) where T : INodeDungeonEvent
        {
            return AddEventGlyph<T>(dungeonEvent, new List<Glyph>(), roomPosition);
        }

        public T AddEventGlyph<T>(DungeonEvent dungeonEvent, IEnumerable<Glyph> glyphs, Vector2 roomPosition) where T : INodeDungeonEvent
        {
            if (dungeonEvent == null)
            {
                return default(T);
            }

            RoomTile room = GetRoom(roomPosition);
            T nodeEvent = SpawnEvent(dungeonEvent, GridToWorld(room.GetNextEventPosition())).GetComponent<T>();
            nodeEvent.Setup(dungeonEvent, glyphs, roomPosition, room.GetObjective(dungeonEvent));
            room.AddNodeEvent(nodeEvent);

            return nodeEvent;
        }

        /// <summary>
        /// Spawns a door event at a grid position on the road leaving the room.
        /// </summary>
        public T AddEventDoor<T>(DungeonEvent dungeonEvent, Vector2 roomPosition, Vector2 position) where T : INodeDungeonEventDoor
        {
            if (dungeonEvent == null)
            {
                return default(T);
            }

            RoomTile room = GetRoom(roomPosition);
            T nodeEvent = SpawnEvent(dungeonEvent, GridToWorld(position)).GetComponent<T>();
            nodeEvent.Setup(dungeonEvent, new List<Glyph>(), roomPosition, room.GetObjective(dungeonEvent));
            room.AddNodeEventDoor(nodeEvent);

            return nodeEvent;
        }

        /// <summary>
        /// Every node event of every room, door events included.
        /// </summary>
        public IEnumerable<INodeDungeonEvent> GetAllEvents()
        {
            return rooms.SelectMany(room => room.GetNodeEvents());
        }

        #endregion

        #region Pointers

        public void AddMechanicusPointer(NodeDungeonPointer node)
        {
            mechanicusPointers.Add(node);
        }

        public void RemoveMechanicusPointer(NodeDungeonPointer node)
        {
            mechanicusPointers.Remove(node);
        }

        public IEnumerable<NodeDungeonPointer> GetMechanicusPointers()
        {
            return mechanicusPointers;
        }

        /// <summary>
        /// First cell of the room that no pointer stands on, with its world position; the room's
        /// own position when every cell is taken.
        /// </summary>
        public Vector2 GetGridPositionForPointer(RoomTile room, out Vector3 position)
        {
            foreach (Vector2 gridPosition in room.GetGridPositions())
            {
                if (mechanicusPointers.Any(pointer => pointer != null && pointer.data.position == gridPosition))
                {
                    continue;
                }

                position = GridToWorld(gridPosition);
                return gridPosition;
            }

            position = GridToWorld(room.GetPosition());
            return room.GetPosition();
        }

        #endregion
    }
}

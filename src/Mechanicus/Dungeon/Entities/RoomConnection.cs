/*
 * Links two rooms with a road on a shared pathfinding grid. Generate picks the closest pair of
 * free tiles beside each room on the given sides, finds a grid path between them and marks every
 * path cell unwalkable, so later connections route around it. Callers turn each path point into a
 * road tile with GetRoadTile and register it with AddRoadTile. The walking helpers treat that list
 * as running from room1 to room2, yielding it forward from room1 and backward from room2. Door
 * events are stored per start room and read back with GetEvents.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using NesScripts.Controls.PathFind;

using ZenveVik.AssetLibrary;

using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class RoomConnection
    {
        /// <summary>
        /// Shared with other connections and written by Generate, so the order in which connections
        /// are generated changes which cells remain free.
        /// </summary>
        private Grid grid;
        private RoomTile room1;

        [SerializeField]
        private Vector2 baseStart;

        [SerializeField]
        private RoomAroundTile.DIRECTION room1Direction;

        private RoomTile room2;

        [SerializeField]
        private Vector2 baseEnd;

        [SerializeField]
        private RoomAroundTile.DIRECTION room2Direction;

        /// <summary>
        /// Set only by Generate and null until it succeeds. GetRoadTile and GetPath() depend on it.
        /// </summary>
        private List<Point> path;
        private List<RoomConnectionEvent> events;
        /// <summary>
        /// Filled only through AddRoadTile. Index 0 is treated as the room1 end and the last entry
        /// as the room2 end.
        /// </summary>
        private List<RoadTile> roadTiles = new List<RoadTile>();

        public RoomConnection(Grid grid, RoomTile room1, RoomAroundTile.DIRECTION room1Direction, RoomTile room2, RoomAroundTile.DIRECTION room2Direction)
        {
            this.grid = grid;
            this.room1 = room1;
            this.room1Direction = room1Direction;
            this.room2 = room2;
            this.room2Direction = room2Direction;

            events = new List<RoomConnectionEvent>();
        }

        public void SetBaseStart(Vector2 value)
        {
            baseStart = value;
        }

        public Vector2 GetBaseStart()
        {
            return baseStart;
        }

        public void SetBaseEnd(Vector2 value)
        {
            baseEnd = value;
        }

        public Vector2 GetBaseEnd()
        {
            return baseEnd;
        }

        public RoomAroundTile.DIRECTION GetRoom1Direction()
        {
            return room1Direction;
        }

        public RoomAroundTile.DIRECTION GetRoom2Direction()
        {
            return room2Direction;
        }

        public bool Generate()
        {
            // Shortest checkpoint distance seen so far. Starting at MaxValue lets the first pair
            // always win.
            float distanceMin = float.MaxValue;

            RoomAroundTile roomCheckpointStart = null, roomCheckpointEnd = null;

            if (room1 == null || room2 == null)
                return false;

            foreach (RoomAroundTile roomCheckpoint1 in room1.GetAvailableAroundTiles(room1Direction))
            {
                foreach (RoomAroundTile roomCheckpoint2 in room2.GetAvailableAroundTiles(room2Direction))
                {
                    // A null candidate aborts the whole search rather than skipping that pair.
                    if (roomCheckpoint1 == null || roomCheckpoint2 == null)
                        return false;

                    float distance = Vector2.Distance(roomCheckpoint1.position, roomCheckpoint2.position);

                    // Only strictly longer pairs are skipped, so among equally close pairs the
                    // last one checked wins. Example: pairs at distances 3, 2 and 2 end with the
                    // third pair chosen.
                    if (distance > distanceMin)
                        continue;

                    roomCheckpointStart = roomCheckpoint1;
                    roomCheckpointEnd = roomCheckpoint2;
                    distanceMin = distance;
                }
            }

            // Reached when either room offers no free tile on the requested side.
            if (roomCheckpointStart == null || roomCheckpointEnd == null)
            {
                return false;
            }

            Point startFind = new Point((int)roomCheckpointStart.position.x, (int)roomCheckpointStart.position.y);
            Point endFind = new Point((int)roomCheckpointEnd.position.x, (int)roomCheckpointEnd.position.y);

            path = NesScripts.Controls.PathFind.Pathfinding.FindPath(grid, startFind, endFind, false);
            // The start point is put at index 0, so GetRoadTile sees it as the room1 end of the
            // path.
            path.Insert(0, startFind);

            // Blocking the road cells keeps any connection generated later on the same grid from
            // crossing this road. Cells without a grid node are skipped.
            foreach (Point pathPoint in path)
            {
                NesScripts.Controls.PathFind.Node node = grid.GetNode(pathPoint.x, pathPoint.y);
                if (node == null)
                {
                    continue;
                }

                node.SetUnwalkable();
            }

            return true;
        }

        /// <summary>
        /// Stores the event under the given start room for GetEvents. Start and end are not checked
        /// against this connection's rooms.
        /// </summary>
        public void AddDoorEvent(DungeonEvent evt, RoomTile start, RoomTile end)
        {
            RoomConnectionEvent roomConnectionEvent = new RoomConnectionEvent(start, end, evt);
            events.Add(roomConnectionEvent);
        }

        public RoomTile GetRoom1()
        {
            return room1;
        }

        public RoomTile GetRoom2()
        {
            return room2;
        }

        public List<Point> GetPath()
        {
            return path;
        }

        /// <summary>
        /// Builds a road tile for one path point, choosing a straight or corner prefab and a Y
        /// rotation from the point's two neighbours. Inner points use the adjacent path points. An
        /// end point stands in for its missing neighbour with a cell one step away, offset by that
        /// end's room direction. The tile is instantiated but neither positioned nor registered,
        /// which is left to the caller.
        /// </summary>
        public RoadTile GetRoadTile(Point point)
        {
            float rotation = 0;

            Vector2 previousPosition;
            // Held as a Vector3 but filled from Vector2 values, so z stays 0 and only x and y take
            // part in the comparisons.
            Vector3 nextPosition;

            int index = path.IndexOf(point);

            // One-point path: both neighbours are made up, the previous one from room1Direction
            // and the next one from room2Direction. Example: point (5,3) with room1Direction
            // BOTTOM gives previous (5,4), and with room2Direction LEFT gives next (6,3).
            if (index == 0 && index == path.Count - 1)
            {
                previousPosition = point.GetPosition();
                switch (room1Direction)
                {
                    case RoomAroundTile.DIRECTION.BOTTOM:
                        previousPosition.y += 1;
                        break;
                    case RoomAroundTile.DIRECTION.LEFT:
                        previousPosition.x += 1;
                        break;
                    case RoomAroundTile.DIRECTION.RIGHT:
                        previousPosition.x -= 1;
                        break;
                    case RoomAroundTile.DIRECTION.TOP:
                        previousPosition.y -= 1;
                        break;
                }

                nextPosition = point.GetPosition();
                switch (room2Direction)
                {
                    case RoomAroundTile.DIRECTION.BOTTOM:
                        nextPosition.y += 1;
                        break;
                    case RoomAroundTile.DIRECTION.LEFT:
                        nextPosition.x += 1;
                        break;
                    case RoomAroundTile.DIRECTION.RIGHT:
                        nextPosition.x -= 1;
                        break;
                    case RoomAroundTile.DIRECTION.TOP:
                        nextPosition.y -= 1;
                        break;
                }
            }
            else if (index == 0)
            {
                previousPosition = point.GetPosition();
                switch (room1Direction)
                {
                    case RoomAroundTile.DIRECTION.BOTTOM:
                        previousPosition.y += 1;
                        break;
                    case RoomAroundTile.DIRECTION.LEFT:
                        previousPosition.x += 1;
                        break;
                    case RoomAroundTile.DIRECTION.RIGHT:
                        previousPosition.x -= 1;
                        break;
                    case RoomAroundTile.DIRECTION.TOP:
                        previousPosition.y -= 1;
                        break;
                }

                nextPosition = path[index + 1].GetPosition();

            }
            else if (index == path.Count - 1)
            {
                previousPosition = path[index - 1].GetPosition();

                nextPosition = point.GetPosition();
                switch (room2Direction)
                {
                    case RoomAroundTile.DIRECTION.BOTTOM:
                        nextPosition.y += 1;
                        break;
                    case RoomAroundTile.DIRECTION.LEFT:
                        nextPosition.x += 1;
                        break;
                    case RoomAroundTile.DIRECTION.RIGHT:
                        nextPosition.x -= 1;
                        break;
                    case RoomAroundTile.DIRECTION.TOP:
                        nextPosition.y -= 1;
                        break;
                }
            }
            else
            {
                previousPosition = path[index - 1].GetPosition();
                nextPosition = path[index + 1].GetPosition();
            }

            RoadTile prefab = null;
            RoadTile.TYPE type = RoadTile.TYPE.LINE;

            // Same x on both sides means a vertical run, so the straight piece is turned 90
            // degrees.
            if (previousPosition.x == nextPosition.x)
            {
                type = RoadTile.TYPE.LINE;
                prefab = AssetLibrary.Get<MapLibrary>().roadLine;
                rotation = 90;
            }
            else if (previousPosition.y == nextPosition.y)
            {
                prefab = AssetLibrary.Get<MapLibrary>().roadLine;
            }
            else if ((point.x - 1 == previousPosition.x && point.y == previousPosition.y && point.x == nextPosition.x && point.y + 1 == nextPosition.y) ||
                     (point.x - 1 == nextPosition.x && point.y == nextPosition.y && point.x == previousPosition.x && point.y + 1 == previousPosition.y))
            {
                type = RoadTile.TYPE.CORNER;
                prefab = AssetLibrary.Get<MapLibrary>().roadCorner;
                rotation = 90;
            }
            else if ((point.x == previousPosition.x && point.y - 1 == previousPosition.y && point.x + 1 == nextPosition.x && point.y == nextPosition.y) ||
                     (point.x == nextPosition.x && point.y - 1 == nextPosition.y && point.x + 1 == previousPosition.x && point.y == previousPosition.y))
            {
                type = RoadTile.TYPE.CORNER;
                prefab = AssetLibrary.Get<MapLibrary>().roadCorner;
                rotation = -90;
            }
            else if ((point.x - 1 == previousPosition.x && point.y == previousPosition.y && point.x == nextPosition.x && point.y - 1 == nextPosition.y) ||
                     (point.x - 1 == nextPosition.x && point.y == nextPosition.y && point.x == previousPosition.x && point.y - 1 == previousPosition.y))
            {
                type = RoadTile.TYPE.CORNER;
                prefab = AssetLibrary.Get<MapLibrary>().roadCorner;
                rotation = 0;
            }
            else
            {
                type = RoadTile.TYPE.CORNER;
                prefab = AssetLibrary.Get<MapLibrary>().roadCorner;
                rotation = 180;
            }

            RoadTile roadTile = GameObject.Instantiate(prefab);
            roadTile.type = type;
            // Both neighbours are kept on the tile, so the door-position and path helpers can
            // recover the road's ends later.
            roadTile.previousPosition = previousPosition;
            roadTile.nextPosition = nextPosition;

            roadTile.transform.localEulerAngles = new Vector3(0, rotation, 0);

            return roadTile;
        }

        public void AddRoadTile(RoadTile roadTile)
        {
            roadTiles.Add(roadTile);
        }

        /// <summary>
        /// First tile when walking from startRoom. It is null when no tiles are registered or
        /// startRoom is neither room.
        /// </summary>
        public RoadTile GetFirstRoad(RoomTile startRoom)
        {
            foreach (RoadTile roadTile in GetRoadTiles(startRoom))
            {
                return roadTile;
            }

            return null;
        }

        /// <summary>
        /// Midpoint between the first tile from startRoom and its neighbour on the room side:
        /// previousPosition from room1, nextPosition from room2. Example: a tile at (5,3) with
        /// previous (5,4) gives (5,3.5). With no tiles, the room's own position is returned.
        /// </summary>
        public Vector2 GetNearestDoorPosition(RoomTile startRoom)
        {
            RoadTile roadTile = GetFirstRoad(startRoom);

            if(roadTile == null)
            {
                return startRoom.GetPosition();
            }

            Vector2 previousPosition = roadTile.previousPosition;

            if(startRoom == room2)
            {
                previousPosition = roadTile.nextPosition;
            }

            return (previousPosition + roadTile.GetPosition()) / 2f;
        }

        /// <summary>
        /// Same idea on the far side of the first tile, halfway toward the next road cell. Example:
        /// a tile at (5,3) with next (5,2) gives (5,2.5).
        /// </summary>
        public Vector2 GetFirstRoadDoorPosition(RoomTile startRoom)
        {
            RoadTile roadTile = GetFirstRoad(startRoom);

            if (roadTile == null)
            {
                return startRoom.GetPosition();
            }

            Vector2 nextPosition = roadTile.nextPosition;

            if (startRoom == room2)
            {
                nextPosition = roadTile.previousPosition;
            }

            return (nextPosition + roadTile.GetPosition()) / 2f;
        }

        /// <summary>
        /// Yields forward from room1 and backward from room2. A room matching neither yields
        /// nothing, and if both rooms are the same object both passes run.
        /// </summary>
        public IEnumerable<RoadTile> GetRoadTiles(RoomTile startRoom)
        {
            if (startRoom == room1)
            {
                foreach (RoadTile roadTile in roadTiles)
                {
                    yield return roadTile;
                }
            }

            if (startRoom == room2)
            {
                for(int i = roadTiles.Count - 1; i >= 0; i--)
                {
                    yield return roadTiles[i];
                }
            }
        }

        /// <summary>
        /// Yields tile positions in walking order from startRoom, optionally framed by the cell
        /// before the first tile and the cell after the last. The framed form reads roadTiles[0]
        /// and the last entry, so it needs at least one registered tile.
        /// </summary>
        public IEnumerable<Vector2> GetPath(RoomTile startRoom, bool withPreviousAndNext)
        {
            if (startRoom == room1)
            {
                if (withPreviousAndNext)
                {
                    yield return roadTiles[0].previousPosition;
                }

                foreach (RoadTile roadTile in roadTiles)
                {
                    yield return roadTile.GetPosition();
                }

                if (withPreviousAndNext)
                {
                    yield return roadTiles[roadTiles.Count - 1].nextPosition;
                }
            }

            if (startRoom == room2)
            {
                if (withPreviousAndNext)
                {
                    yield return roadTiles[roadTiles.Count - 1].nextPosition;
                }

                for (int i = roadTiles.Count - 1; i >= 0; i--)
                {
                    yield return roadTiles[i].GetPosition();
                }

                if (withPreviousAndNext)
                {
                    yield return roadTiles[0].previousPosition;
                }
            }
        }

        /// <summary>
        /// Yields events whose start is this exact room object, in the order they were added.
        /// </summary>
        public IEnumerable<RoomConnectionEvent> GetEvents(RoomTile start)
        {
            foreach(RoomConnectionEvent evt in events)
            {
                if(evt.start == start)
                {
                    yield return evt;
                }
            }
        }
    }
}

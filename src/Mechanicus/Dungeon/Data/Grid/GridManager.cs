/*
 * Builds and owns the two pathfinding grid graphs for the current room and exposes them as
 * GridRoom objects keyed by the GRID enum. CreateGrids is a coroutine: it removes previous graphs,
 * sizes two graphs from the room bounds, adds them to the active A* pathfinder, waits for an
 * asynchronous scan to finish, and only then registers the GridRoom wrappers, so GetGrid returns
 * null until it completes. Clean and Initialize remove the graphs again. Static helpers turn mesh
 * bounds into unit-spaced node centre positions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Pathfinding;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils.YieldInstruction;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridManager : MonoBehaviour, IInitializable
    {
        private Dictionary<int, GridRoom> grids = new Dictionary<int, GridRoom>();

        /// <summary>
        /// The enum values serve both as dictionary keys and as bit positions in GetGraphMask.
        /// </summary>
        public enum GRID
        {
            Grid_1x1,
            Grid_Flying
        }

        /// <summary>
        /// Registers this instance on BattleManager, then clears any graphs.
        /// </summary>
        void IInitializable.Initialize()
        {
            BattleManager.GridManager = this;
            ClearGraphs();
        }
        public void Clean()
        {
            ClearGraphs();
        }
        /// <summary>
        /// Graphs are removed only when an active pathfinder exists, but the dictionary is cleared
        /// either way, so later GetGrid calls return null.
        /// </summary>
        private void ClearGraphs()
        {
            foreach (GridRoom gridRoom in grids.Values)
            {
                if(AstarPath.active != null)
                {
                    AstarPath.active.data.RemoveGraph(gridRoom.Graph);
                }
            }
            grids.Clear();
        }
        public IEnumerator CreateGrids()
        {
            // Clearing first keeps the dictionary Adds at the end from throwing on keys left by an
            // earlier run.
            ClearGraphs();
            yield return new CustomWaitForNextFrame();
            Vector2 size = BattleManager.room.GetSize();
            // Ten nodes per room unit, truncating before scaling: a size of 2.5 becomes 20 nodes,
            // not 25.
            int nbTileX = 10 * (int)size.x;
            int nbTileZ = 10 * (int)size.y;
            
            Debug.Log("nbTileX " + nbTileX + " nbTileY " + nbTileZ);

            int width = nbTileX;
            int depth = nbTileZ;

            Debug.Log("width " + width + " depth " + depth);

            Vector2 minCoord = BattleManager.room.GetMinCoord();
            Vector2 maxCoord = BattleManager.room.GetMaxCoord();
            Vector2 centerCoord = (minCoord + maxCoord) / 2.0f;
            // Only x is scaled by NODE_SIZE. The graph is centred on the room's
            // midpoint.
            Vector3 center = new Vector3(centerCoord.x * 10 * Config.GridConfig.NODE_SIZE, 0f, centerCoord.y * 10);
            center.y = -0.5f;
            Debug.Log("center.x "+center.x+" center.z "+center.z);
            GridGraph grid1x1 = this.Create1x1Grid(width, depth, center);
            yield return new CustomWaitForNextFrame();
            GridGraph gridFlying = this.CreateFlyingGrid(width, depth, center);
            yield return new CustomWaitForNextFrame();
            // Each progress step of the asynchronous scan yields a frame, so the coroutine resumes
            // only after scanning ends.
            foreach(Progress progress in AstarPath.active.ScanAsync())
            {
                yield return new CustomWaitForNextFrame();
            }
            yield return new CustomWaitForNextFrame();
            // Registered only after the scan; the flying grid's GridRoom gets holeWalkability
            // true, the 1x1 grid's gets false.
            grids.Add((int)GRID.Grid_1x1, new GridRoom(nbTileX, nbTileZ, grid1x1, new GridConfigDefault(),false));
            grids.Add((int)GRID.Grid_Flying, new GridRoom(nbTileX, nbTileZ, gridFlying, new GridConfigDefault(), true));
        }
        public void InitGrids()
        {
        }
        /// <summary>
        /// Builds the ground graph: 1-unit nodes, eight neighbours without corner cutting, and at
        /// most 0.6 height difference between connected nodes.
        /// </summary>
        private GridGraph Create1x1Grid(int width, int depth, Vector3 center)
        {
            GridGraph gridGraph = AstarPath.active.data.AddGraph(typeof(GridGraph)) as GridGraph;
            gridGraph.name = "1x1";
            gridGraph.guid = Pathfinding.Util.Guid.NewGuid();
            gridGraph.SetDimensions(width, depth, 1.0f);
            gridGraph.aspectRatio = 1f;
            gridGraph.isometricAngle = 0f;
            gridGraph.center = center;
            gridGraph.neighbours = NumNeighbours.Eight;
            gridGraph.cutCorners = false;
            gridGraph.maxClimb = 0.6f;
            gridGraph.maxSlope = 90.0f;
            gridGraph.erodeIterations = 0;

            // A zero-width ray marks nodes blocked by NotWalkable or Hole layers; the height ray
            // cast from 100 up looks for Ground or Hole, and a node with nothing below is
            // unwalkable.
            GraphCollision collision = new GraphCollision();
            collision.type = ColliderType.Ray;
            collision.diameter = 0f;
            collision.height = 100f;
            collision.collisionOffset = 0.0f;
            collision.mask = LayerMask.GetMask(new string[] { EngineConfig.ENVIRONMENT.NotWalkable.ToString(), EngineConfig.ENVIRONMENT.Hole.ToString() });
            collision.heightCheck = true;
            collision.heightMask = LayerMask.GetMask(new string[] { EngineConfig.ENVIRONMENT.Ground.ToString(), EngineConfig.ENVIRONMENT.Hole.ToString() });
            collision.fromHeight = 100.0f;
            collision.unwalkableWhenNoGround = true;
            gridGraph.collision = collision;
            
            return gridGraph;
        }
        /// <summary>
        /// Same size and centre as the ground graph so node indices line up, but with a climb limit
        /// of 100, no obstacle mask set here, Obstacle4 in the height mask, and nodes with no
        /// ground below left walkable.
        /// </summary>
        private GridGraph CreateFlyingGrid(int width, int depth, Vector3 center)
        {
            GridGraph gridGraph = AstarPath.active.data.AddGraph(typeof(GridGraph)) as GridGraph;
            gridGraph.name = "Flying";
            gridGraph.guid = Pathfinding.Util.Guid.NewGuid();
            gridGraph.SetDimensions(width, depth, 1.0f);
            gridGraph.aspectRatio = 1f;
            gridGraph.isometricAngle = 0f;
            gridGraph.center = center;
            gridGraph.neighbours = NumNeighbours.Eight;
            gridGraph.cutCorners = false;
            gridGraph.maxClimb = 100f;
            gridGraph.maxSlope = 90.0f;
            gridGraph.erodeIterations = 0;

            GraphCollision collision = new GraphCollision();
            collision.type = ColliderType.Ray;
            collision.diameter = 0f;
            collision.height = 10f;
            collision.collisionOffset = 0.0f;
            collision.heightCheck = true;
            collision.heightMask = LayerMask.GetMask(new string[] { EngineConfig.ENVIRONMENT.Ground.ToString(), EngineConfig.ENVIRONMENT.Hole.ToString(), EngineConfig.ENVIRONMENT.Obstacle4.ToString() });
            collision.fromHeight = 100.0f;
            collision.unwalkableWhenNoGround = false;
            gridGraph.collision = collision;

            return gridGraph;
        }
        /// <summary>
        /// Null if the grid is not registered, e.g. before CreateGrids finishes or after Clean.
        /// </summary>
        public GridRoom GetGrid(GRID grid)
        {
            if(grids == null || !grids.ContainsKey((int)grid))
            {
                return null;
            }    
            return grids[(int)grid];
        }
        /// <summary>
        /// Bit n for enum value n: Grid_1x1 gives 1, Grid_Flying gives 2.
        /// </summary>
        public int GetGraphMask(GRID grid)
        {
            return 1 <<(int)grid;
        }
        public IEnumerable<GridRoom> GetGrids()
        {
            return this.grids.Values;
        }
        /// <summary>
        /// Collects node centres for each active MeshRenderer on the container and its children;
        /// overlapping renderers yield repeated positions.
        /// </summary>
        public static List<Vector3> GetGridNodeCoordinates(GameObject container)
        {
            List<Vector3> result = new List<Vector3>();
            foreach(MeshRenderer meshRenderer in container.GetComponentsInChildren<MeshRenderer>())
            {
                foreach(Vector3 v in GridManager.GetGridNodeCoordinates(meshRenderer.bounds))
                {
                    result.Add(v);
                }
            }
            return result;
        }
        /// <summary>
        /// Lazily yields points one unit apart, starting half a unit inside the minimum corner,
        /// with y always 0; partial sizes round up. Min (2, _, 3) and size (2, _, 1.5) yields x 2.5
        /// and 3.5 with z 3.5 and 4.5, four points.
        /// </summary>
        public static IEnumerable<Vector3> GetGridNodeCoordinates(Bounds bounds)
        {
            Vector3 start = new Vector3(bounds.min.x + 0.5f, 0, bounds.min.z + 0.5f);
            for (int x = 0; x < bounds.size.x; x++)
            {
                for (int z = 0; z < bounds.size.z; z++)
                {
                    Vector3 pos = new Vector3(start.x + x, 0, start.z + z);
                    yield return pos;
                }
            }
        }
    }
}

/*
 * Lays out a dungeon graph as a Unity coroutine. Room cells and filler cells of a second size are
 * scattered in a square around the origin and pushed apart until none moves, and each room cell
 * then becomes a vertex. The vertices are linked either as a chain ordered by distance from the
 * vertex farthest from the origin, or by a Delaunay triangulation thinned by a Prim step, after
 * which edges that vertices report as invalid are dropped and islands are rejoined with
 * non-crossing edges. A run that leaves the graph disconnected or holding invalid edges starts a
 * nested full generation, and generationCount lets the outer run stop once that nested run is
 * done. connectedEdges is the shared result that drawing, destruction, intersection tests and
 * callers all read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZenveVik.Utils;

namespace ZenveVik.DelaunayDungeon
{
    public class DelaunayGeneration
    {
        /// <summary>
        /// Holds rooms and filler cells together for movement; only the room cells in cells become
        /// vertices, so filler cells shape the spacing but never appear in the graph.
        /// </summary>
        private List<Cell> allCells = new List<Cell>();
        private List<Cell> cells = new List<Cell>();
        private List<Cell> randomCells = new List<Cell>();
        private List<Vertex> vertices = new List<Vertex>();

        /// <summary>
        /// Replaced at the start of each generation so every run triangulates from an empty
        /// controller.
        /// </summary>
        private DTController dtController = new DTController();
        private Prims prims = new Prims();

        private int nbRoom;
        private int roomSize;
        private int nbRoomRandom;
        private int randomCellSize;

        private bool straightLine;

        /// <summary>
        /// Incremented when each StartGeneration begins; a run compares its own number against it
        /// after validation to learn whether a nested restart has already completed the work.
        /// </summary>
        private int generationCount;

        /// <summary>
        /// A set, so an edge reached from both of its endpoints while attaching edges is stored
        /// once.
        /// </summary>
        private HashSet<Edge> connectedEdges = new HashSet<Edge>();

        private List<Edge> allEdges = new List<Edge>(); // La triangulation n'est pas forcément ce que l'on souhaite visiter, on garde donc pour référence toutes les percées possibles

        /// <summary>
        /// Cells are created once here at the origin; later generations only reset and move them,
        /// so the room and filler counts stay fixed for this object's lifetime.
        /// </summary>
        public DelaunayGeneration(int nbRoom, int roomSize, int nbRoomRandom, int randomCellSize, bool straightLine = false)
        {
            this.nbRoom = nbRoom;
            this.roomSize = roomSize;
            this.randomCellSize = randomCellSize;
            this.straightLine = straightLine;

            allCells.Clear();
            cells.Clear();
            randomCells.Clear();

            // Setup all cells with roomSize
            for (int i = 0; i < nbRoom; i++)
            {
                Cell cell = new Cell(this, Vector2.zero, roomSize, roomSize);
                allCells.Add(cell);
                cells.Add(cell);
            }

            // Setup all random cells
            for (int i = 0, j = Mathf.RoundToInt(nbRoomRandom); i < j; i++)
            {
                Cell cell = new Cell(this, Vector2.zero, randomCellSize, randomCellSize);
                allCells.Add(cell);
                randomCells.Add(cell);
            }
        }

        /// <summary>
        /// Straight-line mode: sorts all vertices by distance from the vertex farthest from the
        /// origin and joins each one to the next in that order, so N vertices give N-1 edges. For
        /// example, vertices at distances 0, 3 and 7 from the start get the edges 0-3 and 3-7.
        /// </summary>
        IEnumerator SetupRightLine()
        {
            // Find the first vertex (max distance to Vector3.zero)
            List<Edge> allPossiblesConnections = new List<Edge>();

            // Find the first vertex
            Vertex firstVertex = null;
            // Starting at MinValue lets the first vertex examined always become the candidate.
            float firstDistance = float.MinValue;
            foreach (var vertex in vertices)
            {
                float distance = Vector3.Distance(Vector3.zero, vertex.GetPosition());
                if (distance > firstDistance)
                {
                    firstDistance = distance;
                    firstVertex = vertex;
                }
            }

            // Sort vertices by distance from firstVertex and connect them
            List<Vertex> verticesLinked = vertices.OrderBy(vertex => Vector3.Distance(firstVertex.GetPosition(), vertex.GetPosition())).ToList();
            // Each step pairs element i with i+1, so the last element has no successor and ends
            // the loop.
            for (int i = 0; i < verticesLinked.Count; i++)
            {
                // Ignore last element
                if (i == verticesLinked.Count - 1)
                {
                    break;
                }

                Vertex vertex0 = verticesLinked[i];
                Vertex vertex1 = verticesLinked[i + 1];

                Edge edge = new Edge(vertex0, vertex1);
                allPossiblesConnections.Add(edge);
            }

            // Setup all vertex edges
            allEdges.AddRange(allPossiblesConnections);
            // Attaches each chain edge to both its endpoints and records it as connected.
            foreach (Vertex vertex in vertices)
            {
                foreach (Edge edge in allEdges)
                {
                    if (edge.GetNode0() == vertex || edge.GetNode1() == vertex)
                    {
                        vertex.AddEdge(edge);
                        connectedEdges.Add(edge);
                    }
                }
            }

            // Contains no waits, so the whole chain is built in the frame it is started.
            yield break;
        }

        /// <summary>
        /// Runs the full pipeline; waitFrame frames are yielded between stages and between
        /// triangulation and movement steps, so the process can be watched, and 0 adds no extra
        /// frame waits between those stages.
        /// </summary>
        public IEnumerator StartGeneration(int waitFrame = 0)
        {
            // 0) Clear all data
            int generation = ++generationCount;
            // Must run before connectedEdges is cleared, because it destroys the previous run's
            // edges through that set and the old Prims object.
            Destroy();
            vertices.Clear();
            dtController = new DTController();
            prims = new Prims();
            connectedEdges.Clear();
            allEdges.Clear();

            // 1) Generate all cells
            GenerateCells();
            for (int i = 0; i < waitFrame; i++)
            {
                yield return null;
            }

            // 2) Move all cells
            yield return MoveCells(waitFrame);
            // Positions are rounded only once every cell has stopped moving.
            foreach (var cell in allCells)
            {
                cell.RoundPosition();
            }

            // 3) Create a vertex for each cell
            foreach (var cell in cells)
            {
                Vertex vertex = new Vertex(cell);
                vertices.Add(vertex);
            }
            for (int i = 0; i < waitFrame; i++)
            {
                yield return null;
            }

            if (straightLine) // Straight line case
            {
                yield return SetupRightLine();
            }
            else // Delaunay case
            {
                // 4) Create DT and get raw Delaunay triangulation
                dtController.setupTriangulation(vertices);
                // The triangulation advances one Update at a time, with waitFrame frames between
                // steps.
                while (!dtController.getDTDone())
                {
                    dtController.Update();
                    for (int i = 0; i < waitFrame; i++)
                    {
                        yield return null;
                    }
                }
                // The full triangulation is kept in allEdges before the Prim step reduces it.
                allEdges.AddRange(dtController.getTriangulation());

                // 5) Remove random connections (Prims) and create final connection informations
                prims.setUpPrims(vertices, dtController.getTriangulation());

                // Remove same connections
                for (int i = prims.GetConnections().Count - 1; i >= 0; i--)
                {
                    // The outer loop walks backward so RemoveAt(i) never shifts an index still to
                    // be visited. Of two matching connections, the higher index is removed: with
                    // [A, B, A'] where A' matches A, i=2 finds A at j=0 and drops A', and later
                    // passes find no match.
                    for (int j = 0; j < prims.GetConnections().Count; j++)
                    {
                        if (i == j)
                            continue;

                        if (prims.GetConnections()[i].checkSame(prims.GetConnections()[j]))
                        {
                            prims.GetConnections().RemoveAt(i);
                            break;
                        }
                    }
                }

                // 6) Setup all vertex edges
                foreach (Vertex vertex in vertices)
                {
                    // Every remaining connection is attached to each of its two endpoints.
                    foreach (var prim in prims.GetConnections())
                    {
                        if (prim.GetNode0() == vertex || prim.GetNode1() == vertex)
                        {
                            vertex.AddEdge(prim);
                            connectedEdges.Add(prim);
                        }
                    }
                }

                yield return TryToCorrectUnvalidEdges();
            }

            // 7) Vérifier si la génération est valide
            yield return GenerationValid(waitFrame);

            // A restarted run has already finished the generation
            if (generation != generationCount)
                yield break;

            // 8) Add additional edges for Delaunay version
            if (!straightLine)
            {
                // Only the Delaunay layout gets extra loop edges.
                AddAdditionalEdges();
            }
        }

        /// <summary>
        /// Removes every edge a vertex reports as invalid from the connected set and from both of
        /// its endpoints, then tries to rejoin any islands this split off.
        /// </summary>
        private IEnumerator TryToCorrectUnvalidEdges()
        {
            foreach (var vertex in vertices)
            {
                List<Edge> unvalidEdges = vertex.GetUnvalidEdges();
                if (unvalidEdges.Count == 0)
                    continue;

                // We have unvalid edges, remove them
                foreach (var unvalidEdge in unvalidEdges)
                {
                    // Remove unvalid edge
                    connectedEdges.Remove(unvalidEdge);
                    unvalidEdge.GetNode0().RemoveEdge(unvalidEdge);
                    unvalidEdge.GetNode1().RemoveEdge(unvalidEdge);
                }
            }

            yield return TryToConnectVerticesIslands();
        }

        /// <summary>
        /// If vertices[0] cannot reach every vertex, each vertex in turn recomputes its reachable
        /// set; the loop stops at the first vertex that reaches all of them, and otherwise tries
        /// members of that set until one edge is added. The added edge goes to the nearest
        /// non-crossing partner, which may lie in the same island; anything still disconnected is
        /// caught by GenerationValid.
        /// </summary>
        private IEnumerator TryToConnectVerticesIslands()
        {
            if (!IsAllVerticesAreConnected(vertices[0], out var connectedVertices))
            {
                foreach (var vertex in vertices)
                {
                    if (IsAllVerticesAreConnected(vertex, out connectedVertices))
                    {
                        // All vertices are connected
                        break;
                    }

                    foreach (var vertexConnected in connectedVertices)
                    {
                        int res = AddAdditionalEdge(vertexConnected, Color.yellow);
                        if (res > 0)
                        {
                            break;
                        }
                    }
                }
            }

            yield break;
        }

        /// <summary>
        /// Checks that every vertex reaches all vertices and holds no invalid edge. At the first
        /// failure it runs a nested StartGeneration, waits for it and stops checking; that nested
        /// run bumps generationCount, so the outer run exits without adding extra edges a second
        /// time.
        /// </summary>
        private IEnumerator GenerationValid(int waitFrame)
        {
            foreach (var vertex in vertices)
            {
                if (!IsAllVerticesAreConnected(vertex, out var connectedVertices))
                {
                    yield return StartGeneration(waitFrame);
                    break;
                }

                if (vertex.GetUnvalidEdges().Count != 0)
                {
                    yield return StartGeneration(waitFrame);
                    break;
                }
            }

        }

        /// <summary>
        /// Both kinds of cell are placed uniformly in a square of half-width roomSize around the
        /// origin; with roomSize 10 each coordinate falls between -10 and 10. Shuffling allCells
        /// changes the order in which MoveCells visits the cells.
        /// </summary>
        private void GenerateCells()
        {
            float radius = roomSize;
            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].Reset();
                cells[i].UpdatePosition(new Vector2(Random.Range(-radius, radius), Random.Range(-radius, radius)), roomSize, roomSize);
            }
            for (int i = 0; i < randomCells.Count; i++)
            {
                randomCells[i].Reset();
                randomCells[i].UpdatePosition(new Vector2(Random.Range(-radius, radius), Random.Range(-radius, radius)), randomCellSize, randomCellSize);
            }

            allCells.Shuffle();
        }

        /// <summary>
        /// Draws every connected edge, including the ones added after the Prim step.
        /// </summary>
        public void DrawEdges()
        {
            foreach (var prim in connectedEdges)
            {
                prim.drawEdge();
            }
        }

        public void Destroy()
        {
            foreach (var prim in connectedEdges)
            {
                prim.Destroy();
            }

            prims.Destroy();
        }


        /// <summary>
        /// Repeats passes over all cells until a pass in which no Move call reports movement,
        /// waiting waitFrame frames after each pass; it ends only once the cells settle.
        /// </summary>
        private IEnumerator MoveCells(int waitFrame = 0)
        {
            bool isMoving = true;
            while (isMoving)
            {
                isMoving = false;
                foreach (var cell in GetAllCells())
                {
                    if (cell.Move(straightLine))
                        isMoving = true;
                }
                for (int i = 0; i < waitFrame; i++)
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Caps the loop edges at floor(nbRoom / 2), so 7 rooms allow 3. Each vertex adds at most
        /// one edge, and the shuffle varies which rooms gain them.
        /// </summary>
        private void AddAdditionalEdges()
        {
            int maxEdgeCreationCount = Mathf.FloorToInt(nbRoom / 2f);
            int nbEdges = 0;

            vertices.Shuffle();
            foreach (var vertex in vertices)
            {
                nbEdges += AddAdditionalEdge(vertex, new Color(255, 0, 255, 255));

                // Is enough edges added?

                if (nbEdges >= maxEdgeCreationCount)
                    break;
            }
        }

        /// <summary>
        /// Collects candidate partners for the vertex: any other vertex it is not already joined
        /// to, that both vertices accept through CanConnectEdge, and whose segment crosses no
        /// connected edge. Segments that share an endpoint do not count as crossing. The shortest
        /// candidate is attached to both endpoints and to connectedEdges and coloured; the result
        /// is 1 if an edge was added and 0 if none qualified.
        /// </summary>
        private int AddAdditionalEdge(Vertex vertex, Color color)
        {
            int addedEdge = 0;

            List<Edge> validEdges = new List<Edge>();
            foreach (Vertex vertexOther in vertices)
            {
                if (vertexOther == vertex)
                    continue;

                // Already connected

                bool alreadyConnected = false;
                foreach (var edge in vertex.GetEdges())
                {
                    if (edge.edgeContainsVertex(vertex) && edge.edgeContainsVertex(vertexOther))
                    {
                        alreadyConnected = true;
                        break;
                    }
                }

                if (alreadyConnected)
                    continue;

                Edge newEdge = new Edge(vertex, vertexOther);

                // Can't connect a new edge
                if (!vertex.CanConnectEdge(newEdge) || !vertexOther.CanConnectEdge(newEdge))
                    continue;

                // Check if this edge intersect with another edge
                Edge edgeIntersect = null;

                foreach (Edge edge in connectedEdges)
                {
                    if (LineIntersector.FasterLineSegmentIntersection(vertex.GetPosition(), vertexOther.GetPosition(), edge.GetNode0().GetPosition(), edge.GetNode1().GetPosition()))
                    {
                        edgeIntersect = edge;
                        break;
                    }
                }

                // Not valid
                if (edgeIntersect != null)
                    continue;

                // This edge is valid
                validEdges.Add(newEdge);
            }

            // Sort by distance (closest edge first)
            List<Edge> sortedEdge = validEdges.OrderBy(e => Vector2.Distance(e.GetNode0().GetPosition(), e.GetNode1().GetPosition())).ToList();
            // Returns on the first, shortest edge, so the other candidates are discarded.
            foreach (Edge edge in sortedEdge)
            {
                // Add this edge (closest)
                edge.GetNode0().AddEdge(edge);
                edge.GetNode1().AddEdge(edge);
                connectedEdges.Add(edge);

                edge.setDrawColor(color);

                return 1; // Add valid edge
            }

            return addedEdge;
        }



        /// <summary>
        /// Clears checkedVertices first because the recursive walk relies on it; the vertex reaches
        /// everything when its connected set is as large as the vertex list.
        /// </summary>
        private bool IsAllVerticesAreConnected(Vertex vertex, out HashSet<Vertex> connectedVertices)
        {
            checkedVertices = new HashSet<Vertex>();
            connectedVertices = GetVertexConnections(vertex);

            if (vertices.Count == connectedVertices.Count)
                return true;

            return false;
        }

        private HashSet<Vertex> checkedVertices;
        /// <summary>
        /// Depth-first walk: marks the vertex as checked, then for each edge adds each unchecked
        /// endpoint and merges that endpoint's own reachable set. The vertex's own end of each edge
        /// is already checked and is skipped. The recursion depth grows with the length of the
        /// longest path followed.
        /// </summary>
        private HashSet<Vertex> GetVertexConnections(Vertex vertex)
        {
            checkedVertices.Add(vertex);
            HashSet<Vertex> connectedVertices = new HashSet<Vertex>();
            connectedVertices.Add(vertex); // Add it to the hashSet

            foreach (Edge edge in vertex.GetEdges())
            {
                if (!checkedVertices.Contains(edge.GetNode0()))
                {
                    connectedVertices.Add(edge.GetNode0());
                    connectedVertices.UnionWith(GetVertexConnections(edge.GetNode0()));
                }
                if (!checkedVertices.Contains(edge.GetNode1()))
                {
                    connectedVertices.Add(edge.GetNode1());
                    connectedVertices.UnionWith(GetVertexConnections(edge.GetNode1()));
                }
            }

            return connectedVertices;
        }

        /// <summary>
        /// Returns the live list, so callers see later shuffles and moves.
        /// </summary>
        public IEnumerable<Cell> GetAllCells()
        {
            return allCells;
        }

        public IEnumerable<Cell> GetCells()
        {
            return cells;
        }

        public IEnumerable<Cell> GetRandomCells()
        {
            return randomCells;
        }

        public IEnumerable<Edge> GetConnectedEdges()
        {
            return connectedEdges;
        }

        static System.Func<Edge, float> brr;
    }
}

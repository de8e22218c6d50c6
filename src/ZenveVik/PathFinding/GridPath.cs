using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using ZenveVik.Utils.BFS;

namespace ZenveVik.PathFinding
{
    public class GridPath
    {
        private Pathfinding.ABPath path;
        private List<GridNode> pathGridNode = new List<GridNode>();

        private GridPath()
        {
            this.CreatePath();
        }

        public GridPath(Grid grid, Pathfinding.ABPath path, GridNode firstNode, bool reverse = true)
        {
            if (path == null)
            {
                return;
            }

            this.path = path;

            foreach (var node in path.path)
            {
                var gn = grid.GetNode(node as Pathfinding.GridNode);

                if (gn == null)
                {
                    continue;
                }

                if (!pathGridNode.Contains(gn))
                {
                    pathGridNode.Add(gn);
                }
            }

            if (pathGridNode.Count >= 3)
            {
                var i = pathGridNode.Count - 1;

                while (i >= 2)
                {
                    var actual    = pathGridNode[i];
                    var connected = pathGridNode[i - 2];

                    if (!((IBFSNode<GridNode>)actual).GetBFSConnectedNodes().Contains(connected))
                    {
                        --i;
                        continue;
                    }

                    if (!actual.CanCutCorner(connected))
                    {
                        --i;
                        continue;
                    }

                    pathGridNode.Remove(pathGridNode[i - 1]);
                    --i;
                }
            }

            this.CreatePath();

            foreach (var node in pathGridNode)
            {
                this.path.path.Add(node.graphNode);
                AddPosition(node.Position);
            }
            if (firstNode != null)
            {
                AddNode(firstNode);
            }

            UpdateStartAndEndPoint();

            if (reverse)
            {
                Reverse();
            }
        }

        public GridPath(BFSData<GridNode> bfsData, GridNode firstNode)
        {
            if (bfsData == null)
            {
                return;
            }

            this.CreatePath();

            for (var data = bfsData; data != null; data = data.parentData)
            {
                AddNode(data.node);
            }
            if (firstNode != null)
            {
                AddNode(firstNode);
            }

            Reverse();
        }

        public GridPath(params Vector3[] points)
        {
            CreatePath();

            for (var i = 0; i < points.Length; i++)
            {
                AddPosition(points[i]);
            }

            UpdateStartAndEndPoint();
        }

        public static GridPath CalculatePath(INodeMovable nodeMovable, Grid grid, GridNode start, GridNode end)
        {
            var isStartWalkable = start.Walkable;
            var isEndWalkable = end.Walkable;

            var graphUpdate = new GraphUpdateWalkable(start.GetBounds(), true);
            graphUpdate.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);
            AstarPath.active.UpdateGraphs(graphUpdate);

            graphUpdate = new GraphUpdateWalkable(end.GetBounds(), true);
            graphUpdate.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);
            AstarPath.active.UpdateGraphs(graphUpdate);

            AstarPath.active.FlushGraphUpdates();

            var path = Pathfinding.ABPath.Construct(start.Position, end.Position, null);
            path.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);
            path.traversalProvider = nodeMovable.GetTraversalProvider();

            AstarPath.StartPath(path);

            AstarPath.BlockUntilCalculated(path);

            graphUpdate = new GraphUpdateWalkable(start.GetBounds(), isStartWalkable);
            graphUpdate.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);
            AstarPath.active.UpdateGraphs(graphUpdate);

            graphUpdate = new GraphUpdateWalkable(end.GetBounds(), isEndWalkable);
            graphUpdate.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);
            AstarPath.active.UpdateGraphs(graphUpdate);

            AstarPath.active.FlushGraphUpdates();

            var gridPath = new GridPath(grid, path, null, false);

            if (gridPath.pathGridNode.Count > 0 && gridPath.pathGridNode[gridPath.pathGridNode.Count - 1] != end)
            {
                gridPath.pathGridNode.Clear();
                gridPath.path.path.Clear();
                gridPath.path.vectorPath.Clear();
            }

            return gridPath;
        }

        private void Reverse()
        {
            this.pathGridNode.Reverse();
            this.path.path.Reverse();
            this.path.vectorPath.Reverse();
            this.UpdateStartAndEndPoint();
        }

        private void UpdateStartAndEndPoint()
        {
            if (this.path.vectorPath.Count == 0)
            {
                return;
            }

            this.path.originalStartPoint = this.path.vectorPath[0];
            this.path.originalEndPoint = this.path.vectorPath[this.path.vectorPath.Count - 1];

            this.path.startPoint = this.path.originalStartPoint;
            this.path.endPoint = this.path.originalEndPoint;
        }

        private void CreatePath()
        {
            this.path = Pathfinding.ABPath.Construct(Vector3.zero, Vector3.zero, null);
            this.path.path = new List<Pathfinding.GraphNode>();
            this.path.vectorPath = new List<Vector3>();
        }

        public void ApplyModifiers(Seeker seeker)
        {
            if (this.path == null)
            {
                return;
            }
            if(seeker == null)
            {
                return;
            }
            seeker.PostProcess(this.path);
        }

        private void AddNode(GridNode node)
        {
            this.path.path.Add(node.graphNode);
            AddPosition(node.Position);

            this.pathGridNode.Add(node);
        }

        public void AddPosition(Vector3 position)
        {
            this.path.vectorPath.Add(position);
        }

        public void RemoveFirst()
        {
            RemoveAtIndex(0);
        }

        public void RemoveLast()
        {
            RemoveAtIndex(pathGridNode.Count - 1);
        }

        public void RemoveAtIndex(int index)
        {
            if(index < 0 || index >= pathGridNode.Count)
            {
                return;
            }

            Debug.Log(pathGridNode.Count + " " + path.path.Count + " " + path.vectorPath.Count);

            if (index < pathGridNode.Count)
            {
                pathGridNode.RemoveAt(index);
            }
            if (index < path.path.Count)
            {
                path.path.RemoveAt(index);
            }
            if (index < path.vectorPath.Count)
            {
                path.vectorPath.RemoveAt(index);
            }
        }

        public void Cut(float endDistance, bool cutToGridNode = true)
        {
            if (GetDistance() <= endDistance)
            {
                return;
            }

            if (path.vectorPath.Count == 1)
            {
                return;
            }
            
            float distanceSoFar = 0;
            GridNode lastNode = null;

            for (int i = 0; i < path.vectorPath.Count - 1; i++)
            {
                float distanceЕetweenPoints = Vector3.Distance(path.vectorPath[i], path.vectorPath[i + 1]);
                distanceSoFar += distanceЕetweenPoints;

                if(pathGridNode.Count > i)
                {
                    lastNode = pathGridNode[i];
                }

                if (distanceSoFar >= endDistance + 0.1f)
                {
                    if (cutToGridNode)
                    {
                        break;
                    }

                    path.vectorPath.RemoveRange(i + 1, path.vectorPath.Count - i - 1);
                    if (i + 1 < path.path.Count)
                    {
                        path.path.RemoveRange(i + 1, path.path.Count - i - 1);
                    }
                    if (i + 1 < pathGridNode.Count)
                    {
                        pathGridNode.RemoveRange(i + 1, pathGridNode.Count - i - 1);
                    }

                    path.originalEndPoint = path.vectorPath[path.vectorPath.Count - 1];
                    path.endPoint = path.originalEndPoint;
                    break;
                }
            }

            if (cutToGridNode)
            {
                Cut(lastNode);
            }
        }

        public void Cut(GridNode gridNode)
        {
            int index = pathGridNode.IndexOf(gridNode);
            if (index == -1 || index == pathGridNode.Count - 1)
            {
                return;
            }

            pathGridNode.RemoveRange(index + 1, pathGridNode.Count - index - 1);
            this.CreatePath();

            foreach (var node in pathGridNode)
            {
                path.path.Add(node.graphNode);
                path.vectorPath.Add(node.Position);
            }

            UpdateStartAndEndPoint();
        }

        public List<GridPath> Split(List<GridNode> gridNodes)
        {
            if(gridNodes == null || gridNodes.Count == 0)
            {
                List<GridPath> gridPaths1 = new List<GridPath>();
                gridPaths1.Add(this);
                return gridPaths1;
            }

            List<GridPath> gridPaths = new List<GridPath>();
            GridPath gridPath = new GridPath();
            
            int index = 0;
            
            foreach (var node in pathGridNode)
            {
                gridPath.AddNode(node);
                if(gridNodes.Count > index && node == gridNodes[index])
                {
                    ++index;
                    gridPath.UpdateStartAndEndPoint();
                    gridPaths.Add(gridPath);
                    gridPath = new GridPath();
                    gridPath.AddNode(node);
                }
            }
            gridPath.UpdateStartAndEndPoint();
            gridPaths.Add(gridPath);
            return gridPaths;
        }

        public float GetDistance()
        {
            if(pathGridNode == null)
            {
                return 0f;
            }

            float distanceSoFar = 0;

            for (int i = 0; i < pathGridNode.Count - 1; i++)
            {
                Vector3 p0 = pathGridNode[i].Position;
                Vector3 p1 = pathGridNode[i + 1].Position;
                p0.y = 0;
                p1.y = 0;

                float distanceBetweenPoints = Vector3.Distance(p0, p1);
                distanceSoFar += distanceBetweenPoints;
            }
            
            return distanceSoFar;
        }

        public List<Vector3> GetVectorPath()
        {
            if(path == null)
            {
                return null;
            }

            return path.vectorPath;
        }

        public List<Vector3> GetVectorPathForDisplay()
        {
            if(path == null)
            {
                return null;
            }
            
            List<Vector3> vectorPath = new List<Vector3>(path.vectorPath);

            if(vectorPath.Count > 1 && pathGridNode.Count > 1)
            {
                GridNode last = pathGridNode[pathGridNode.Count - 1];
                GridNode previousToLast = pathGridNode[pathGridNode.Count - 2];

                for (int i = 0; i < vectorPath.Count; )
                {
                    var vector = vectorPath[i];
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS
                    Bounds bounds = last.GetBounds();
                    if (bounds.Contains(vector))
                    {
                        vectorPath.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }                    
#else
                    if (last.GetBounds().Contains(vector))
                    {
                        vectorPath.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
#endif
                    
                }

                if (vectorPath.Count > 0)
                {
                    vectorPath[vectorPath.Count - 1] = Vector3.Lerp(previousToLast.Position, last.Position, 0.5f);
                }
            }
            
            if (vectorPath.Count > 1 && pathGridNode.Count > 1)
            {
                GridNode first = pathGridNode[0];
                GridNode second = pathGridNode[1];

                for (int i = 0; i < vectorPath.Count;)
                {
                    var vector = vectorPath[i];
                    if (first.GetBounds().Contains(vector))
                    {
                        vectorPath.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }

                if (vectorPath.Count > 0)
                {
                    vectorPath[0] = Vector3.Lerp(first.Position, second.Position, 0.5f);
                }
            }
            return vectorPath;
        }

        public List<GridNode> GetPath()
        {
            return pathGridNode;
        }

        public GridNode GetLast()
        {
            if(pathGridNode.Count == 0)
            {
                return null;
            }

            return pathGridNode[pathGridNode.Count - 1];
        }

        public GridNode GetGridNode(Vector3 position)
        {
            foreach (var gridNode in GetPath())
            {
                if (gridNode.Position == position)
                {
                    return gridNode;
                }
            }

            return null;
        }
    }
}

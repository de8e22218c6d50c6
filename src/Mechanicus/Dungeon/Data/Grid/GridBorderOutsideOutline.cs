/*
 * Finds the outer edges of a set of grid nodes. The nodes in availableNodes are visited first,
 * then those in additionalNodes. Each side whose neighbour lies outside both sets becomes a
 * GridBorderLine3, unless that side's custom hash is in excludedHashCode. All of this runs in the
 * constructor, and GetLines hands back the result. GetGridNode is the shared neighbour test: a
 * neighbour counts only if it exists and is in one of the two sets. Corner-based helpers build
 * GridBorderPoint2 and GridBorderPoint objects and reuse any already made for the same corner
 * through points2 and cachedPoints.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderOutsideOutline
    {
        /// <summary>
        /// Together with additionalNodes this defines which nodes count as inside; a null argument
        /// becomes an empty set.
        /// </summary>
        private readonly HashSet<GridNode> availableNodes;
        private readonly HashSet<GridNode> additionalNodes;
        private readonly float yOffset;
        
        /// <summary>
        /// Every GridBorderPoint made by CreateBorderPoint.
        /// </summary>
        private readonly HashSet<GridBorderPoint> points = new HashSet<GridBorderPoint>();
        /// <summary>
        /// Corner coordinate to every point created there, one per distinct ordered connection
        /// pair.
        /// </summary>
        private readonly Dictionary<Vector2, List<GridBorderPoint>> cachedPoints = new Dictionary<Vector2, List<GridBorderPoint>>();
        private readonly List<GridBorderLine3> lines3 = new List<GridBorderLine3>();
        
        /// <summary>
        /// Custom hashes of node sides to leave out of lines3.
        /// </summary>
        private readonly HashSet<int> excludedHashCode = new HashSet<int>();
        
        /// <summary>
        /// GridBorderPoint2 corners made so far, searched so that neighbouring nodes share one
        /// object per physical corner.
        /// </summary>
        private readonly HashSet<GridBorderPoint2> points2 = new HashSet<GridBorderPoint2>();
        
        public GridBorderOutsideOutline(HashSet<GridNode> availableNodes, HashSet<GridNode> additionalNodes, float yOffset,
            bool outsideOnly = false, HashSet<int> excludedHashCode = null)
        {
            // The caller's sets are stored by reference, not copied.
            this.availableNodes = availableNodes;
            this.additionalNodes = additionalNodes;

            if (availableNodes == null)
            {
                this.availableNodes = new HashSet<GridNode>();
            }

            if (additionalNodes == null)
            {
                this.additionalNodes = new HashSet<GridNode>();
            }

            this.excludedHashCode = excludedHashCode;
            if (excludedHashCode == null)
            {
                this.excludedHashCode = new HashSet<int>();
            }
            
            this.yOffset = yOffset;

            // All the work happens here, so the lines are fixed once the object exists.
            Calculate();
        }
        
        private void Calculate()
        {
            foreach (var gridNode in availableNodes)
            {
                CheckGridNode(gridNode);
            }

            // A node that is in both sets is visited twice and adds each of its border lines
            // twice.
            foreach (var gridNode in additionalNodes)
            {
                CheckGridNode(gridNode);
            }
        }
        
        private void CheckGridNode(GridNode gridNode)
        {
            GetBorderLine(gridNode);
        }

        /// <summary>
        /// A side gets a line when its neighbour is missing or outside both sets. A lone node adds
        /// four lines in the order TOP, RIGHT, LEFT, BOTTOM, while a node inside a filled block
        /// adds none.
        /// </summary>
        private void GetBorderLine(GridNode gridNode)
        {
            GridNode tempGridNode = GetGridNode(gridNode, GridConfigSquare.top);
            GridNode tempGridNode2 = GetGridNode(gridNode, GridConfigSquare.right);
            GridNode tempGridNode3 = GetGridNode(gridNode, GridConfigSquare.left);
            GridNode tempGridNode4 = GetGridNode(gridNode, GridConfigSquare.bottom);
            
            if (tempGridNode == null)
            {
                AddLine(new GridBorderLine3(gridNode, GridBorderLine3.POSITION.TOP, yOffset));
            }
            
            if (tempGridNode2 == null)
            {
                AddLine(new GridBorderLine3(gridNode, GridBorderLine3.POSITION.RIGHT, yOffset));
            }

            if (tempGridNode3 == null)
            {
                AddLine(new GridBorderLine3(gridNode, GridBorderLine3.POSITION.LEFT, yOffset));
            }
            
            if (tempGridNode4 == null)
            {
                AddLine(new GridBorderLine3(gridNode, GridBorderLine3.POSITION.BOTTOM, yOffset));
            }
        }

        private void AddLine(GridBorderLine3 line)
        {
            // The check is per side, so other sides of the same node can still be added.
            if (excludedHashCode.Contains(line.GetCustomHashCode()))
            {
                return;
            }
            
            lines3.Add(line);
        }
        
        /// <summary>
        /// For each of the node's four corners, gets the shared GridBorderPoint2 and links it to
        /// the far end of every outer side that touches that corner; a side is outer when its
        /// neighbour is absent.
        /// </summary>
        private void GetBorderPoints2(GridNode gridNode)
        {
            GridNode tempGridNode = GetGridNode(gridNode, GridConfigSquare.top);
            GridNode tempGridNode2 = GetGridNode(gridNode, GridConfigSquare.right);
            GridNode tempGridNode3 = GetGridNode(gridNode, GridConfigSquare.left);
            GridNode tempGridNode4 = GetGridNode(gridNode, GridConfigSquare.bottom);

            foreach (GridBorderPoint2.POSITION position in System.Enum.GetValues(typeof(GridBorderPoint2.POSITION)))
            {
                GridBorderPoint2 point = GetBorderPoint(gridNode, position);

                switch (position)
                {
                    // BOTTOM_LEFT touches the left and bottom sides, so it can link up to TOP_LEFT
                    // and across to BOTTOM_RIGHT.
                    case GridBorderPoint2.POSITION.BOTTOM_LEFT:
                        if (tempGridNode3 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.TOP_LEFT);
                        }
                        
                        if (tempGridNode4 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.BOTTOM_RIGHT);
                        }
                        
                        break;
                    
                    case GridBorderPoint2.POSITION.TOP_LEFT:
                        if (tempGridNode3 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.BOTTOM_LEFT);
                        }
                        
                        if (tempGridNode == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.TOP_RIGHT);
                        }
                        
                        break;
                    
                    case GridBorderPoint2.POSITION.TOP_RIGHT:
                        if (tempGridNode == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.TOP_LEFT);
                        }
                        
                        if (tempGridNode2 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.BOTTOM_RIGHT);
                        }
                        
                        break;
                    
                    case GridBorderPoint2.POSITION.BOTTOM_RIGHT:
                        if (tempGridNode2 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.TOP_RIGHT);
                        }
                        
                        if (tempGridNode4 == null)
                        {
                            point.AddConnection(gridNode, GridBorderPoint2.POSITION.BOTTOM_LEFT);
                        }
                        
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the existing GridBorderPoint2 for this physical corner, or creates one. Besides
        /// an exact node-and-position match, it accepts the same corner as seen from the three
        /// neighbours around it. For example, this node's BOTTOM_LEFT matches the left neighbour's
        /// BOTTOM_RIGHT, the bottom-left neighbour's TOP_RIGHT and the bottom neighbour's TOP_LEFT.
        /// </summary>
        private GridBorderPoint2 GetBorderPoint(GridNode gridNode, GridBorderPoint2.POSITION position)
        {
            GridNode additionalGridNode;
            GridNode additionalGridNode2;
            GridNode additionalGridNode3;

            GridBorderPoint2.POSITION additionalPosition;
            GridBorderPoint2.POSITION additionalPosition2;
            GridBorderPoint2.POSITION additionalPosition3;
            
            foreach (var borderPoint in points2)
            {
                if (gridNode == borderPoint.gridNode && borderPoint.position == position)
                {
                    return borderPoint;
                }

                // These lookups depend only on gridNode and position, so they give the same result
                // for every element of points2.
                switch (position)
                {
                    case GridBorderPoint2.POSITION.BOTTOM_LEFT:
                        additionalGridNode = GetGridNode(gridNode, GridConfigSquare.left);
                        additionalPosition = GridBorderPoint2.POSITION.BOTTOM_RIGHT;
                        
                        additionalGridNode2 = GetGridNode(gridNode, GridConfigSquare.bottomLeft);
                        additionalPosition2 = GridBorderPoint2.POSITION.TOP_RIGHT;
                        
                        additionalGridNode3 = GetGridNode(gridNode, GridConfigSquare.bottom);
                        additionalPosition3 = GridBorderPoint2.POSITION.TOP_LEFT;
                        break;
                    case GridBorderPoint2.POSITION.TOP_LEFT:
                        additionalGridNode = GetGridNode(gridNode, GridConfigSquare.top);
                        additionalPosition = GridBorderPoint2.POSITION.BOTTOM_LEFT;
                        
                        additionalGridNode2 = GetGridNode(gridNode, GridConfigSquare.topLeft);
                        additionalPosition2 = GridBorderPoint2.POSITION.BOTTOM_RIGHT;
                        
                        additionalGridNode3 = GetGridNode(gridNode, GridConfigSquare.left);
                        additionalPosition3 = GridBorderPoint2.POSITION.TOP_RIGHT;
                        break;
                    case GridBorderPoint2.POSITION.TOP_RIGHT:
                        additionalGridNode = GetGridNode(gridNode, GridConfigSquare.top);
                        additionalPosition = GridBorderPoint2.POSITION.BOTTOM_RIGHT;
                        
                        additionalGridNode2 = GetGridNode(gridNode, GridConfigSquare.topRight);
                        additionalPosition2 = GridBorderPoint2.POSITION.BOTTOM_LEFT;
                        
                        additionalGridNode3 = GetGridNode(gridNode, GridConfigSquare.right);
                        additionalPosition3 = GridBorderPoint2.POSITION.TOP_LEFT;
                        break;
                    // BOTTOM_RIGHT lands here, matched against the bottom, bottom-right and right
                    // neighbours.
                    default:
                        additionalGridNode = GetGridNode(gridNode, GridConfigSquare.bottom);
                        additionalPosition = GridBorderPoint2.POSITION.TOP_RIGHT;
                        
                        additionalGridNode2 = GetGridNode(gridNode, GridConfigSquare.bottomRight);
                        additionalPosition2 = GridBorderPoint2.POSITION.TOP_LEFT;
                        
                        additionalGridNode3 = GetGridNode(gridNode, GridConfigSquare.right);
                        additionalPosition3 = GridBorderPoint2.POSITION.BOTTOM_LEFT;
                        break;
                }

                // Neighbours outside the sets come back null and are skipped, so a corner is
                // shared only between included nodes.
                if (additionalGridNode != null && borderPoint.gridNode == additionalGridNode && borderPoint.position == additionalPosition)
                {
                    return borderPoint;
                }
                
                if (additionalGridNode2 != null && borderPoint.gridNode == additionalGridNode2 && borderPoint.position == additionalPosition2)
                {
                    return borderPoint;
                }
                
                if (additionalGridNode3 != null && borderPoint.gridNode == additionalGridNode3 && borderPoint.position == additionalPosition3)
                {
                    return borderPoint;
                }
            }
               
            // Reached when no match exists, which includes the first call, when points2 is empty.
            var point = new GridBorderPoint2(gridNode, position);
            points2.Add(point);
            return point;
        }
        
        /// <summary>
        /// Builds the GridBorderPoint corners this node adds, based on which of its eight
        /// neighbours are present. Coordinates are in grid units: (x, z) is the node's bottom-left
        /// corner and (x+1, z+1) its top-right. Each point records the two directions in which the
        /// border leaves that corner.
        /// </summary>
        private List<GridBorderPoint> GetBorderPoints(GridNode gridNode)
        {
            var outcome = new List<GridBorderPoint>();

            GridNode tempGridNode = GetGridNode(gridNode, GridConfigSquare.top);
            GridNode tempGridNode2 = GetGridNode(gridNode, GridConfigSquare.topLeft);
            GridNode tempGridNode3 = GetGridNode(gridNode, GridConfigSquare.topRight);
            GridNode tempGridNode4 = GetGridNode(gridNode, GridConfigSquare.right);
            GridNode tempGridNode5 = GetGridNode(gridNode, GridConfigSquare.left);
            GridNode tempGridNode6 = GetGridNode(gridNode, GridConfigSquare.bottom);
            GridNode tempGridNode7 = GetGridNode(gridNode, GridConfigSquare.bottomLeft);
            GridNode tempGridNode8 = GetGridNode(gridNode, GridConfigSquare.bottomRight);

            // Only logs the neighbours of the node at x 4, z 18 to the console; the outcome does
            // not change.
            if (gridNode.x == 4 && gridNode.z == 18)
            {
                Debug.Log(" 4,18");
                Debug.Log(tempGridNode);
                Debug.Log(tempGridNode2);
                Debug.Log(tempGridNode3);
                Debug.Log(tempGridNode4);
                Debug.Log(tempGridNode6);
                Debug.Log(tempGridNode7);
                Debug.Log(tempGridNode8);
            }
            
            // The first four rules are inside corners, where both side neighbours are present but
            // the diagonal between them is missing. For example, left and top present with
            // top-left empty gives a point at (x, z+1) joining TOP and LEFT.
            if (tempGridNode5 != null && tempGridNode != null && tempGridNode2 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z + 1), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.LEFT));
            }

            if (tempGridNode4 != null && tempGridNode != null && tempGridNode3 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z + 1), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.RIGHT));
            }
            
            if (tempGridNode4 != null && tempGridNode6 != null && tempGridNode8 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z), GridBorderPoint.DIRECTION.BOTTOM, GridBorderPoint.DIRECTION.RIGHT));
            }

            if (tempGridNode5 != null && tempGridNode6 != null && tempGridNode7 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z), GridBorderPoint.DIRECTION.BOTTOM, GridBorderPoint.DIRECTION.LEFT));
            }


            // The next four are outside corners, where both sides of the corner are empty and the
            // pair follows the node's own edges. For example, with no left and no top neighbour,
            // (x, z+1) joins BOTTOM, down the left edge, and RIGHT, along the top edge.
            if (tempGridNode5 == null && tempGridNode == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z + 1), GridBorderPoint.DIRECTION.BOTTOM, GridBorderPoint.DIRECTION.RIGHT));
            }

            if (tempGridNode4 == null && tempGridNode == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z + 1), GridBorderPoint.DIRECTION.BOTTOM, GridBorderPoint.DIRECTION.LEFT));
            }
            
            if (tempGridNode4 == null && tempGridNode6 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.LEFT));
            }
            
            if (tempGridNode5 == null && tempGridNode6 == null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.RIGHT));
            }
                
            // The last eight are straight runs: a side neighbour and its diagonal are empty while
            // the neighbour on the other axis is present, so the border passes straight through.
            // For example, with no left or bottom-left neighbour but a bottom one present, (x, z)
            // joins TOP and BOTTOM.
            if (tempGridNode5 == null && tempGridNode7 == null && tempGridNode6 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.BOTTOM));
            }
                
            if (tempGridNode4 == null && tempGridNode8 == null && tempGridNode6 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.BOTTOM));
            }
                
            if (tempGridNode6 == null && tempGridNode8 == null && tempGridNode4 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z), GridBorderPoint.DIRECTION.LEFT, GridBorderPoint.DIRECTION.RIGHT));
            }
                
            if (tempGridNode == null && tempGridNode3 == null && tempGridNode4 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z + 1), GridBorderPoint.DIRECTION.LEFT, GridBorderPoint.DIRECTION.RIGHT));
            }
                
            if (tempGridNode5 == null && tempGridNode2 == null && tempGridNode != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z + 1), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.BOTTOM));
            }
                
            if (tempGridNode4 == null && tempGridNode3 == null && tempGridNode != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x + 1, gridNode.z + 1), GridBorderPoint.DIRECTION.TOP, GridBorderPoint.DIRECTION.BOTTOM));
            }
                
            if (tempGridNode6 == null && tempGridNode7 == null && tempGridNode5 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z), GridBorderPoint.DIRECTION.LEFT, GridBorderPoint.DIRECTION.RIGHT));
            }
                
            if (tempGridNode == null && tempGridNode2 == null && tempGridNode5 != null)
            {
                outcome.Add(GetBorderPoint(gridNode, new Vector2(gridNode.x, gridNode.z + 1), GridBorderPoint.DIRECTION.LEFT, GridBorderPoint.DIRECTION.RIGHT));
            }
            
            return outcome;
        }

        /// <summary>
        /// Returns the cached point at coord whose pair matches in the same order, or else creates
        /// and caches one; the same pair in swapped order counts as different.
        /// </summary>
        private GridBorderPoint GetBorderPoint(GridNode gridNode, Vector2 coord, GridBorderPoint.DIRECTION connection1, GridBorderPoint.DIRECTION connection2)
        {
            // list stays null when coord has no entry.
            cachedPoints.TryGetValue(coord, out var list);

            if (list == null)
            {
                return CreateBorderPoint(gridNode, coord, connection1, connection2);
            }
            
            foreach (var point in list)
            {
                if (point.coord == coord && point.connection1 == connection1 && point.connection2 == connection2)
                {
                    return point;
                }
            }

            return CreateBorderPoint(gridNode, coord, connection1, connection2);
        }

        private GridBorderPoint CreateBorderPoint(GridNode gridNode, Vector2 coord, GridBorderPoint.DIRECTION connection1, GridBorderPoint.DIRECTION connection2)
        {
            var point = new GridBorderPoint(gridNode, coord, connection1, connection2);
            // Several points can share one coord when their connection pairs differ.
            if (!cachedPoints.ContainsKey(coord))
            {
                cachedPoints.Add(coord, new List<GridBorderPoint>());
            }
            cachedPoints[coord].Add(point);
            points.Add(point);
            return point;
        }

        /// <summary>
        /// Steps one grid unit from coord in the given direction. It then returns the first point
        /// there with a connection equal to GridBorderPoint.GetOpposite of that direction, or null
        /// if none has one. For example, (3,5) with TOP is checked at (3,6). coord is a struct
        /// copy, so the caller's value does not change.
        /// </summary>
        private GridBorderPoint GetConnectedPoint(Vector2 coord, GridBorderPoint.DIRECTION direction)
        {
            switch (direction)
            {
                case GridBorderPoint.DIRECTION.BOTTOM:
                    coord.y--;
                    break;
                case GridBorderPoint.DIRECTION.LEFT:
                    coord.x--;
                    break;
                case GridBorderPoint.DIRECTION.TOP:
                    coord.y++;
                    break;
                case GridBorderPoint.DIRECTION.RIGHT:
                    coord.x++;
                    break;
            }

            direction = GridBorderPoint.GetOpposite(direction);
            
            cachedPoints.TryGetValue(coord, out var list);

            if (list == null)
            {
                return null;
            }
            
            // The first qualifying point wins, and any later ones at that coordinate are ignored.
            foreach (var point in list)
            {
                if (point.connection1 == direction || point.connection2 == direction)
                {
                    return point;
                }
            }
            
            return null;
        }
        
        /// <summary>
        /// Returns null for a null node, for a missing raw neighbour in that direction, or for a
        /// neighbour in neither set; otherwise it returns the neighbour.
        /// </summary>
        private GridNode GetGridNode(GridNode gridNode, IGridNodeDirection direction)
        {
            if (gridNode == null)
            {
                return null;
            }

            GridNode newGridNode = gridNode.GetRawNode(direction);

            if (newGridNode == null)
            {
                return null;
            }
            
            if (!availableNodes.Contains(newGridNode) && !additionalNodes.Contains(newGridNode))
            {
                return null;
            }
            
            return newGridNode;
        }
        
        /// <summary>
        /// Returns the internal list itself, so changes made by callers show up here.
        /// </summary>
        public List<GridBorderLine3> GetLines()
        {
            return lines3;
        }
    }
}

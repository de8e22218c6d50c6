/*
 * Describes one corner of a grid node, named by which corner it is, and keeps a list of links to
 * corners of other nodes that it joins. Links are added by node and corner, removed by instance,
 * and read back through GetConnections or GetFirstConnection.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderPoint2
    {
        public enum DIRECTION
        {
            TOP,
            RIGHT,
            BOTTOM,
            LEFT
        }
        public enum POSITION
        {
            BOTTOM_LEFT,
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_RIGHT,
        }

        public GridNode gridNode;
        public POSITION position;

        /// <summary>
        /// Kept in insertion order; duplicates are not rejected, and RemoveConnection drops only
        /// the first matching entry.
        /// </summary>
        private List<GridBorderPointConnection> connections = new List<GridBorderPointConnection>();

        public GridBorderPoint2(GridNode gridNode, POSITION position)
        {
            this.gridNode = gridNode;
            this.position = position;
        }

        public void AddConnection(GridNode connectedGridNode, POSITION connectedPosition)
        {
            connections.Add(new GridBorderPointConnection(this, connectedGridNode, connectedPosition));
        }
        /// <summary>
        /// Returns the live list, so changes made by the caller alter this point's connections.
        /// </summary>
        public List<GridBorderPointConnection> GetConnections()
        {
            return connections;
        }
        /// <summary>
        /// Null when no connection remains, otherwise the oldest one still held.
        /// </summary>
        public GridBorderPointConnection GetFirstConnection()
        {
            if(connections.Count == 0)
            {
                return null;
            }
            return connections[0];
        }
        public void RemoveConnection(GridBorderPointConnection connection)
        {
            connections.Remove(connection);
        }
        public override string ToString()
        {
            string result = base.ToString() + " " + gridNode + " " + position.ToString() + "\n";
            foreach (GridBorderPointConnection gridBorderPointConnection in connections)
            {
                result += gridBorderPointConnection + "\n";
            }
            return result;
        }
    }
}

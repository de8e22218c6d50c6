/*
 * Gathers distinct point connections and flattens their points, lifted by a fixed y offset, into
 * one list. ToString prints each connection on its own line. Connections must be added before
 * CalculatePoints runs. The output order is the set's enumeration order, not a walk along the
 * line.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderLine2
    {
        private readonly HashSet<GridBorderPointConnection> connections = new HashSet<GridBorderPointConnection>();
        private readonly List<Vector3> points = new List<Vector3>();
        public Bounds bounds = new Bounds();
        private readonly float yOffset;

        public GridBorderLine2(float yOffset)
        {
            this.yOffset = yOffset;
        }
        
        public void AddConnection(GridBorderPointConnection connection)
        {
            connections.Add(connection);
        }

        /// <summary>
        /// The list is never cleared, so calling this twice duplicates every point.
        /// </summary>
        public void CalculatePoints()
        {
            foreach (var connection in connections)
            {
                points.AddRange(connection.GetPoints(yOffset));
            }
        }
        
        public List<Vector3> GetPoints()
        {
            return points;
        }

        public override string ToString()
        {
            string baseString = base.ToString() + " Line \n";

            foreach (var connection in connections)
            {
                baseString += connection + "\n";
            }

            return baseString;
        }
    }
}

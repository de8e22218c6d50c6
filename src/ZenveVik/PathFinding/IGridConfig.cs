/*
 * Pathfinding grid settings: allowed directions, the direction between two positions, node size as
 * a Vector3, and an index resolution.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.PathFinding
{
    public interface IGridConfig
    {
        IEnumerable<IGridNodeDirection> GetAvailableDirection();
        IGridNodeDirection GetDirection(Vector3 from, Vector3 to);

        Vector3 GetNodeSize();
        
        int GetIndexResolution(); 
        
    }
}

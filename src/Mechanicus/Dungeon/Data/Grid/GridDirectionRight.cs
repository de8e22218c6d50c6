/*
 * Defines the grid step of one node toward +x with no z change, reported at 0 degrees, first in
 * the ordered ring.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionRight : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(1, 0, 0);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionRight.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 0;
        }
    }
}

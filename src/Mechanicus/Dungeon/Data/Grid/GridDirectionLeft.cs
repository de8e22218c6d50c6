/*
 * Defines the grid step of one node toward -x with no z change, reported at 180 degrees, opposite
 * right.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionLeft : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(-1f, 0, 0);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionLeft.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 180;
        }
    }
}

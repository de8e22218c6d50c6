/*
 * Defines the diagonal grid step of one node toward +x and -z, reported at 315 degrees, between
 * bottom and right.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionBottomRight : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(1f, 0, -1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionBottomRight.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 315;
        }
    }
}

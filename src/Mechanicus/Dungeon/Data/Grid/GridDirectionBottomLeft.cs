/*
 * Defines the diagonal grid step of one node toward -x and -z, reported at 225 degrees, between
 * left and bottom.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionBottomLeft : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(-1f, 0, -1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionBottomLeft.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 225;
        }
    }
}

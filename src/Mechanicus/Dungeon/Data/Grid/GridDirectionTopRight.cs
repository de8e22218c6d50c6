/*
 * Defines the diagonal grid step of one node toward +x and +z, reported at 45 degrees, between
 * right and top.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionTopRight : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(1f, 0, 1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionTopRight.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 45;
        }
    }
}

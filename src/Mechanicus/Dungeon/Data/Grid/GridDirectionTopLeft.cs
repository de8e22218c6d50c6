/*
 * Defines the diagonal grid step of one node toward -x and +z, reported at 135 degrees, between
 * top and left.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionTopLeft : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(-1f, 0, 1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionTopLeft.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 135;
        }
    }
}

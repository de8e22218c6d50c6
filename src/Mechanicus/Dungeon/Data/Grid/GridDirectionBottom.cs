/*
 * Defines the grid step of one node toward -z with no x change, reported at 270 degrees, opposite
 * top.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionBottom : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(0f, 0, -1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionBottom.offset;
        }
        float IGridNodeDirection.GetAngle()
        {
            return 270;
        }
    }
}

/*
 * Defines the grid step of one node toward +z with no x change, reported at 90 degrees, opposite
 * bottom.
 */
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridDirectionTop : IGridNodeDirection
    {
        private static Vector3 offset = new Vector3(0f, 0, 1);
        Vector3 IGridNodeDirection.GetOffset()
        {
            return GridDirectionTop.offset;
        }
        float IGridNodeDirection.GetAngle() {
            return 90;
        }
    }
}

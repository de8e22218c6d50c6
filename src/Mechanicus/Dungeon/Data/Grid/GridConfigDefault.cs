/*
 * Supplies the grid configuration that GridManager gives both room grids: the eight square
 * directions, a fixed node size and index resolution, and a lookup that snaps the vector between
 * two points to the nearest of the eight directions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridConfigDefault : IGridConfig
    {
        private const int GRID_INDEX_RESOLUTION = 1;
        private static Vector3 nodeSize = new Vector3(0.5f, 0.0f, 0.5f);

        #region IGridConfig method
        IEnumerable<IGridNodeDirection> IGridConfig.GetAvailableDirection()
        {
            return GridConfigSquare.directions;
        }
        Vector3 IGridConfig.GetNodeSize()
        {
            return GridConfigDefault.nodeSize;
        }
        int IGridConfig.GetIndexResolution()
        {
            return GRID_INDEX_RESOLUTION;
        }
        /// <summary>
        /// Ignores height, turns the x–z vector into an angle from 0 to 360 shifted by 180, and
        /// picks the direction whose shifted angle lies within 22.5 degrees; the ±360 tests handle
        /// wrap-around. For (1, 0, -1), Angle is 45 and z is negative, so angle is 135;
        /// bottomRight's 315+180 is 495, matched by 135+360.
        /// </summary>
        IGridNodeDirection IGridConfig.GetDirection(Vector3 from, Vector3 to)
        {
            Vector3 fromTo = to - from;
            fromTo.y = 0f;
            float n = fromTo.z < 0 ? -1f : 1f;
            float angle = Vector3.Angle(fromTo, Vector3.right) * n + 180;
            // Returned when no sector matches.
            IGridNodeDirection direction = GridConfigSquare.right;
            float aFactor = 360f / GridConfigSquare.directions.Count / 2.0f;
            foreach (IGridNodeDirection d in GridConfigSquare.directions)
            {
                float directionAngle = d.GetAngle() + 180;
                if (angle > directionAngle - aFactor && angle <= directionAngle + aFactor)
                {
                    direction = d;
                    break;
                }
                else if (angle + 360 > directionAngle - aFactor && angle + 360 <= directionAngle + aFactor)
                {
                    direction = d;
                    break;
                }
                else if (angle - 360 > directionAngle - aFactor && angle - 360 <= directionAngle + aFactor)
                {
                    direction = d;
                    break;
                }
            }
            return direction;
        }
        #endregion
    }
}

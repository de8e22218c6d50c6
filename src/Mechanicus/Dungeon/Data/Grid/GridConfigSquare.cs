/*
 * Holds one shared instance of each of the eight grid directions, created once by the static
 * constructor, and two lists of them. directions is the set handed to grid configs, while
 * orderedDirections sorts them by increasing angle so GetPrev and GetNext can rotate a direction
 * by a number of 45-degree steps with wrap-around.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Data.Grid
{
    public static class GridConfigSquare
    {
        public static IGridNodeDirection top;
        public static IGridNodeDirection topLeft;
        public static IGridNodeDirection topRight;
        public static IGridNodeDirection right;
        public static IGridNodeDirection left;
        public static IGridNodeDirection bottom;
        public static IGridNodeDirection bottomLeft;
        public static IGridNodeDirection bottomRight;

        /// <summary>
        /// Cardinals first, then diagonals; GridConfigDefault.GetDirection scans it in this order.
        /// </summary>
        public static List<IGridNodeDirection> directions;

        private static List<IGridNodeDirection> orderedDirections;

        /// <summary>
        /// Steps backwards; e.g. right with offset 1 goes to index -1, wraps to 7 and returns
        /// bottomRight.
        /// </summary>
        public static IGridNodeDirection GetPrev(IGridNodeDirection direction, int offset)
        {
            int index = orderedDirections.IndexOf(direction);
            index -= offset;
            while(index < 0)
            {
                index += orderedDirections.Count;
            }
            return orderedDirections[index];
        }
        /// <summary>
        /// Steps forwards; e.g. bottomRight at index 7 with offset 2 reaches 9, which % 8 turns
        /// into 1, topRight.
        /// </summary>
        public static IGridNodeDirection GetNext(IGridNodeDirection direction, int offset)
        {
            int index = orderedDirections.IndexOf(direction);
            index += offset;
            while (index >= orderedDirections.Count)
            {
                index %= orderedDirections.Count;
            }
            return orderedDirections[index];
        }
        
        /// <summary>
        /// IndexOf in GetPrev and GetNext finds a direction only when callers pass these same
        /// instances.
        /// </summary>
        static GridConfigSquare()
        {
            GridConfigSquare.top = new GridDirectionTop();
            GridConfigSquare.topLeft = new GridDirectionTopLeft();
            GridConfigSquare.topRight = new GridDirectionTopRight();
            GridConfigSquare.right = new GridDirectionRight();
            GridConfigSquare.left = new GridDirectionLeft();
            GridConfigSquare.bottom = new GridDirectionBottom();
            GridConfigSquare.bottomLeft = new GridDirectionBottomLeft();
            GridConfigSquare.bottomRight = new GridDirectionBottomRight();
            GridConfigSquare.directions = new List<IGridNodeDirection>
                        {
                        GridConfigSquare.top, GridConfigSquare.right, GridConfigSquare.bottom, GridConfigSquare.left,
                        GridConfigSquare.topLeft, GridConfigSquare.topRight, GridConfigSquare.bottomLeft, GridConfigSquare.bottomRight
                        };
            GridConfigSquare.orderedDirections = new List<IGridNodeDirection>
            {
                GridConfigSquare.right,
                topRight,
                GridConfigSquare.top,
                topLeft,
                GridConfigSquare.left,
                bottomLeft,
                GridConfigSquare.bottom,
                bottomRight
            };
        }
    }
}

using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    /// <summary>
    /// Places the cover display at a world position and lights one side marker per cover direction.
    /// Hide turns off the root and all four side markers.
    /// </summary>
    public class HUDCover : HUDElement
    {
        public GameObject coverTop;
        public GameObject coverLeft;
        public GameObject coverRight;
        public GameObject coverBottom;

        public override void Hide()
        {
            gameObject.SetActive(false);
            coverTop.SetActive(false);
            coverLeft.SetActive(false);
            coverBottom.SetActive(false);
            coverRight.SetActive(false);
        }

        public void Show(Vector3 position, IEnumerable<IGridNodeDirection> coverNodeDirections)
        {
            gameObject.SetActive(true);
            gameObject.transform.position = position;

            // All four sides are cleared first, so markers from an earlier Show don't stay lit
            // when the directions change. A direction listed twice just reactivates the same
            // marker.
            coverTop.SetActive(false);
            coverLeft.SetActive(false);
            coverBottom.SetActive(false);
            coverRight.SetActive(false);
            
            foreach (var direction in coverNodeDirections)
            {
                var obj = GetObjectByDirection(direction);
                obj.SetActive(true);
            }
        }

        /// <summary>
        /// Compares the direction by equality against GridConfigSquare's top, left, bottom and
        /// right values, in that order. Any other direction gives null.
        /// </summary>
        private GameObject GetObjectByDirection(IGridNodeDirection gridNodeDirection)
        {
            if (gridNodeDirection == GridConfigSquare.top)
            {
                return coverTop;
            }
            else if (gridNodeDirection == GridConfigSquare.left)
            {
                return coverLeft;
            }
            else if (gridNodeDirection == GridConfigSquare.bottom)
            {
                return coverBottom;
            }
            else if (gridNodeDirection == GridConfigSquare.right)
            {
                return coverRight;
            }

            return null;
        }
    }
}

/*
 * Each frame, measures the distance from the container camera position plus the table offset to
 * this icon. It then toggles all child objects: they show when that distance is under 8.5 and hide
 * at 8.5 or beyond.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Display or hide icon on playing table according to camera distance
    /// </summary>
    public sealed class RoomTileIcon : MonoBehaviour
    {
        /// <summary>
        /// Tracks the current state so the children change only when the distance crosses the
        /// threshold, not every frame.
        /// </summary>
        bool displayed = true;

        void Update()
        {
            float dist = Vector3.Distance(DungeonManager.engine3D.containerCamera.transform.position + DungeonConfig.tableOffset, transform.position);

            //Show
            if (!displayed && dist < 8.5f)
            {
                displayed = true;
                foreach (Transform child in transform)
                    child.gameObject.SetActive(true);
            }

            //Hide
            if (displayed && dist >= 8.5f)
            {
                displayed = false;
                foreach (Transform child in transform)
                    child.gameObject.SetActive(false);
            }
        }
    }
}

/*
 * Holds two endpoint transforms that span the room's camera area and turns them into a Bounds
 * through IBoundable. SetBounds creates the endpoints as children when they are missing and then
 * positions them.
 */
using System;
using ZenveVik.Interfaces;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Events;

namespace Mechanicus.Dungeon.Data.Level
{
    [Serializable]
    public class RoomCameraBounds : MonoBehaviour, IBoundable
    {
        [SerializeField] [DisableInPlayMode] [DisableInEditorMode]
        private Transform pt1;

        [SerializeField] [DisableInPlayMode] [DisableInEditorMode]
        private Transform pt2;

        /// <summary>
        /// The center is the midpoint with y forced to 0, and the size is pt2 minus pt1 with y set
        /// to 10000, so the box sits flat on the floor but is very tall. For example, pt1 (0,5,0)
        /// and pt2 (10,5,4) give center (5,0,2) and size (10,10000,4).
        /// </summary>
        Bounds IBoundable.Get()
        {
            Vector3 spawnerPosition = (pt1.position + pt2.position) / 2;
            spawnerPosition.y = 0;

            Vector3 spawnerSize = pt2.position - pt1.position;
            spawnerSize.y = 10000;

            return new Bounds(spawnerPosition, spawnerSize);
        }

        public void SetBounds(Vector3 position1, Vector3 position2)
        {
            if (pt1 == null)
            {
                GameObject gO = new GameObject("pt1");
                gO.transform.SetParent(transform);
                pt1 = gO.transform;
            }

            if (pt2 == null)
            {
                GameObject gO = new GameObject("pt2");
                gO.transform.SetParent(transform);
                pt2 = gO.transform;
            }

            // Rebinds pt1 to the first child and pt2 to the second, so the endpoints follow child
            // order; with no other children these are the two objects created above.
            for (int i = 0; i < transform.childCount; i++)
            {
                if (i == 0)
                {
                    pt1 = transform.GetChild(i);
                    continue;
                }

                pt2 = transform.GetChild(i);
                break;
            }

            pt1.position = position1;
            pt2.position = position2;
        }
    }
}

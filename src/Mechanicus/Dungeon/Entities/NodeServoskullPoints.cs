/*
 * Builds position offsets around this object from its child transforms, passes them to Shuffle,
 * then appends raised copies so there are four times as many slots. Prepare must run before the
 * getters return anything but their fallbacks. Callers read an offset and a look-at transform by
 * the same index. Out-of-range indices yield a zero offset and this object's own transform rather
 * than throwing.
 */
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils;
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeServoskullPoints : MonoBehaviour, IPreparable
    {
        struct Info
        {
            public Vector3 offset;
            public Transform lookAtTarget;
        }

        /// <summary>
        /// Filled by Prepare with nbPoints base entries followed by three raised rounds, so 5
        /// children give 20 entries.
        /// </summary>
        private List<Info> points = new List<Info>();

        void IPreparable.Prepare()
        {
            // Cleared first so a second Prepare rebuilds the list instead of appending to it.
            points.Clear();
            foreach (Transform point in transform)
            {
                // Offsets are taken relative to this object, and every entry looks at this object,
                // not at the child it came from.
                var info = new Info()
                {
                    offset = point.transform.position - transform.position,
                    lookAtTarget = transform,
                };

                points.Add(info);
            }
            points.Shuffle();

            int nbPoints = points.Count;
            if (nbPoints == 0)
            {
                return;
            }
                
            // Adds three rounds of nbPoints copies, each raised 0.3 on y above the round before.
            // Each round copies every point of the previous round.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < nbPoints; j++)
                {
                    // Reading index i*nbPoints+j while appending is fine because it always points
                    // into the round finished before. With 5 points, index 17 copies 12, which
                    // copies 7, which copies 2, so it sits 0.9 above it.
                    var p = points[i * nbPoints + j];
                    
                    Vector3 offset = p.offset;
                    offset.y += 0.3f;

                    var info = new Info()
                    {
                        offset = offset,
                        lookAtTarget = points[i * nbPoints + j].lookAtTarget,
                    };
                    points.Add(info);
                }
            }
        }

        public Vector3 GetOffset(int index)
        {
            if (index < 0 || index >= points.Count)
            {
                return Vector3.zero;
            }

            return points[index].offset;
        }
        
        public Transform GetLookAtDirection(int index)
        {
            if (index < 0 || index >= points.Count)
            {
                return transform;
            }

            return points[index].lookAtTarget;
        }
    }
}

/*
 * Target info pairing a hacking source with a collectable tactical point, using the source's grid
 * node and the given points.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetTacticalPointCollectableInfo : TargetInfo<INodeHacker, INodeTacticalPointCollectable>
    {
        public TargetTacticalPointCollectableInfo(INodeHacker source, INodeTacticalPointCollectable target,
            List<Vector3> relativePoints) : base(source, source.GridNode, target, relativePoints)
        {
        }
    }
}

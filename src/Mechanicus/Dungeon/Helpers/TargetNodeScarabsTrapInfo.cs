/*
 * Target info pairing a skill-using source with a scarab trap, anchored at the source's own grid
 * node. The short constructor uses the trap's position as the only point.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetNodeScarabsTrapInfo : TargetInfo<INodeSkillable, NodeScarabsTrap>
    {
        public TargetNodeScarabsTrapInfo(INodeSkillable source, NodeScarabsTrap target) : base(source,
            source.GridNode, target, new List<Vector3>{((INode) target).Position})
        {
        }

        public TargetNodeScarabsTrapInfo(INodeSkillable source, NodeScarabsTrap target, List<Vector3> relativePoints) : base(source,
            source.GridNode, target, relativePoints)
        {
        }
    }
}

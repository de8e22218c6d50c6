/*
 * Target record for interactive nodes, built like the buffable one: either the source's own node
 * with the target's center as the only point, or a given search node with points found by a
 * search.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.Data.Skills;
using JetBrains.Annotations;

using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetInteractiveInfo : TargetInfo<INodeSkillable, INodeInteractive>
    {
        public TargetInteractiveInfo(INodeSkillable source, INodeInteractive targetBuffable) : base(source,
            source.GridNode, targetBuffable, new List<Vector3>() {targetBuffable.GetCenterPosition()})
        {
        }


        public TargetInteractiveInfo(INodeSkillable source, GridNode searchNode, INodeInteractive targetBuffable,
            List<Vector3> relativePoints) : base(source, searchNode,
            targetBuffable, relativePoints)
        {
        }
    }
}

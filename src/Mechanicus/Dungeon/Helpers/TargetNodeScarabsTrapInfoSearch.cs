/*
 * Search hooks for finding available scarab traps from a skillable source. The origin is the
 * source, looking at its position. Origin points are offsets of the source's search points from
 * its transform, and trap hit points are re-based onto the trap's Position. Matches become
 * TargetNodeScarabsTrapInfo objects that carry the researcher.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetNodeScarabsTrapInfoSearch : TargetSearch<INodeSkillable, NodeScarabsTrap,
        TargetNodeScarabsTrapInfo>
    {
        public TargetNodeScarabsTrapInfoSearch([NotNull] INodeSkillable source, ITargetResearcher targetResearcher) :
            base(source, targetResearcher)
        {
            // Origin and look-at are fixed in the constructor from the source itself.
            SetOrigin(source);
            SetLookAt(source.Position);
        }

        protected override IEnumerable<NodeScarabsTrap> GetSearchableElements()
        {
            return SearchNodeScarabsTrapFactory.GetAllAvailable();
        }

        protected override TargetNodeScarabsTrapInfo CreateInfo(GridNode searchNode, NodeScarabsTrap target,
            List<Vector3> relativePoints)
        {
            var targetInfo = new TargetNodeScarabsTrapInfo(Source, target, relativePoints);
            targetInfo.SetResearcher(targetResearcher);
            return targetInfo;
        }

        protected override IEnumerable<Vector3> GetDefaultRelativeOriginSearchPositions()
        {
            yield return Source.GetDefaultSearchPoint().position - Source.Get().transform.position;
        }

        protected override IEnumerable<Vector3> GetAllRelativeOriginSearchPositions()
        {
            foreach (var searchPoint in Source.GetSearchPoints())
            {
                yield return searchPoint.position - Source.Get().transform.position;
            }
        }

        protected override IEnumerable<Vector3> GetDestinationSearchPoints(NodeScarabsTrap target)
        {
            // Position and Get are reached through INode, so the trap is cast once and the result
            // is reused in the loop.
            var iNode = (INode) target;

            foreach (var hitPoint in target.GetHitPoints())
            {
                // For example, a trap transform at (0,0,0), a hit point at (0,1,0) and a Position
                // of (5,0,2) give (5,1,2).
                yield return iNode.Position + (hitPoint.position - iNode.Get().transform.position);
            }
        }

        protected override int GetFieldOfViewMinimumPoints()
        {
            return 1;
        }
    }
}

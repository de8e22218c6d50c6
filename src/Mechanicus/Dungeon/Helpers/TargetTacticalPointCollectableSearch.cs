/*
 * Search hooks for collectable tactical points that a hacker source can reach. The origin is the
 * source, looking at its center position, and the candidates are all collectables the factory
 * returns. Origin points are offsets from the source's transform, and hit points are re-based onto
 * each target's Position. Matches become TargetTacticalPointCollectableInfo objects that carry the
 * researcher.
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
    public class TargetTacticalPointCollectableSearch : TargetSearch<INodeHacker, INodeTacticalPointCollectable,
        TargetTacticalPointCollectableInfo>
    {
        public TargetTacticalPointCollectableSearch([NotNull] INodeHacker source, ITargetResearcher targetResearcher) :
            base(source, targetResearcher)
        {
            SetOrigin(source);
            // Looks at the center position, not at Position as the scarab-trap search does.
            SetLookAt(source.GetCenterPosition());
        }

        protected override IEnumerable<INodeTacticalPointCollectable> GetSearchableElements()
        {
            return SearchINodeTacticalPointCollectableFactory.GetAllCollectable();
        }

        protected override TargetTacticalPointCollectableInfo CreateInfo(GridNode searchNode,
            INodeTacticalPointCollectable target,
            List<Vector3> relativePoints)
        {
            var targetInfo = new TargetTacticalPointCollectableInfo(Source, target, relativePoints);
            targetInfo.SetResearcher(targetResearcher);
            return targetInfo;
        }

        protected override IEnumerable<Vector3> GetDefaultRelativeOriginSearchPositions()
        {
            // Yields only the source's default search point, as an offset from its transform.
            yield return Source.GetDefaultSearchPoint().position - Source.Get().transform.position;
        }

        protected override IEnumerable<Vector3> GetAllRelativeOriginSearchPositions()
        {
            foreach (var searchPoint in Source.GetSearchPoints())
            {
                yield return searchPoint.position - Source.Get().transform.position;
            }
        }

        protected override IEnumerable<Vector3> GetDestinationSearchPoints(INodeTacticalPointCollectable target)
        {
            foreach (var hitPoint in target.GetHitPoints())
            {
                // For example, a target transform at (1,0,1), a hit point at (1,2,1.5) and a
                // Position of (4,0,7) give (4,2,7.5).
                yield return target.Position + (hitPoint.position - target.Get().transform.position);
            }
        }

        protected override int GetFieldOfViewMinimumPoints()
        {
            return 1;
        }
    }
}

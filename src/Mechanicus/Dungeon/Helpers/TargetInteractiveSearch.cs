/*
 * Supplies the interactive-object hooks of the generic TargetSearch. These hooks decide which
 * interactive nodes to test, where the source looks from and where each target can be hit. They
 * also turn a match into a TargetInteractiveInfo tied to the researcher. SetOnlyTarget narrows the
 * search to one node and returns the search, so calls can be chained.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetInteractiveSearch : TargetSearch<INodeSkillable, INodeInteractive, TargetInteractiveInfo>
    {
        /// <summary>
        /// When set, only this node is tested; null restores the full factory list.
        /// </summary>
        private INodeInteractive onlyTarget;

        public TargetInteractiveSearch([NotNull] INodeSkillable source, ITargetResearcher targetResearcher) : base(
            source, targetResearcher)
        {
        }

        public TargetInteractiveSearch SetOnlyTarget(INodeInteractive target)
        {
            onlyTarget = target;
            return this;
        }

        protected override IEnumerable<INodeInteractive> GetSearchableElements()
        {
            if (onlyTarget != null)
            {
                yield return onlyTarget;
                yield break;
            }
            
            foreach (var target in SearchINodeInteractiveFactory.GetAll())
            {
                yield return target;
            }
        }

        protected override TargetInteractiveInfo CreateInfo(GridNode searchNode, INodeInteractive target,
            List<Vector3> relativePoints)
        {
            var targetInfo = new TargetInteractiveInfo(Source, searchNode, target, relativePoints);
            targetInfo.SetResearcher(targetResearcher);
            return targetInfo;
        }

        protected override IEnumerable<Vector3> GetDefaultRelativeOriginSearchPositions()
        {
            // Origin points are returned as offsets from the source's transform, not as world
            // positions.
            yield return Source.GetDefaultSearchPoint().position - Source.Get().transform.position;
        }

        protected override IEnumerable<Vector3> GetAllRelativeOriginSearchPositions()
        {
            foreach (var searchPoint in Source.GetSearchPoints())
            {
                yield return searchPoint.position - Source.Get().transform.position;
            }
        }

        protected override IEnumerable<Vector3> GetDestinationSearchPoints(INodeInteractive target)
        {
            // Hit points are the target renderer's points found under the _HIT_ key.
            var points = target.Get().nodeRenderer.GetPoints("_HIT_");

            foreach (var hitPoint in points)
            {
                // Each hit point's offset from the target's transform is re-applied at
                // target.Position. For example, a transform at (2,0,3), a hit point at (2,1,3.5)
                // and a Position of (10,0,4) give (10,1,4.5).
                yield return target.Position + (hitPoint.position - target.Get().transform.position);
            }
        }

        /// <summary>
        /// Movement under cover needs both the base rule and the source being able to move.
        /// </summary>
        protected override bool AllowMovementWhenCover()
        {
            if (!base.AllowMovementWhenCover())
            {
                return false;
            }

            if (!SearchINodeSkillableConstraints.CanMove(Source))
            {
                return false;
            }

            return true;
        }

        protected override int GetFieldOfViewMinimumPoints()
        {
            return 1;
        }
    }
}

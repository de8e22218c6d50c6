/*
 * Finds the buffable nodes a skill user can reach. It supplies the generic target search with the
 * candidates, the source's look-from points and each target's hit points, and wraps each accepted
 * target in an info object that carries the researcher. Either every active buffable is scanned,
 * or only one target once SetOnlyTarget has been called. One clear line of sight is enough for a
 * buffable to be accepted.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using JetBrains.Annotations;
using UnityEngine;
using Mechanicus.Dungeon.Data.Skills;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetBuffableInfo : TargetInfo<INodeSkillable, INodeBuffable>
    {
        /// <summary>
        /// Shortcut for a target known in advance: the source's own grid node is the search node
        /// and the target's center position is the only point.
        /// </summary>
        public TargetBuffableInfo(INodeSkillable source, INodeBuffable targetBuffable) : base(source, source.GridNode,
            targetBuffable, new List<Vector3>() {targetBuffable.GetCenterPosition()})
        {
        }


        public TargetBuffableInfo(INodeSkillable source, GridNode searchNode, INodeBuffable targetBuffable,
            List<Vector3> relativePoints) : base(source, searchNode,
            targetBuffable, relativePoints)
        {
        }
    }

    public class TargetBuffableSearch : TargetSearch<INodeSkillable, INodeBuffable, TargetBuffableInfo>
    {
        [CanBeNull] private INodeBuffable onlyTarget = null;

        public TargetBuffableSearch([NotNull] INodeSkillable source, ITargetResearcher targetResearcher) : base(source,
            targetResearcher)
        {
        }


        /// <summary>
        /// Restricts later searches to this one target and returns the search so calls can be
        /// chained; passing null brings back the full scan of active buffables.
        /// </summary>
        public TargetBuffableSearch SetOnlyTarget(INodeBuffable target)
        {
            this.onlyTarget = target;
            return this;
        }

        protected override IEnumerable<INodeBuffable> GetSearchableElements()
        {
            if (onlyTarget != null)
            {
                yield return onlyTarget;
                yield break;
            }

            foreach (var target in SearchINodeBuffableFactory.GetAllActive())
            {
                yield return target;
            }
        }

        protected override TargetBuffableInfo CreateInfo(GridNode searchNode, INodeBuffable target,
            List<Vector3> relativePoints)
        {
            var info = new TargetBuffableInfo(Source, searchNode, target, relativePoints);
            info.SetResearcher(targetResearcher);

            return info;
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

        /// <summary>
        /// Hit points tagged "_HIT_" on the renderer are moved from where the model is drawn to the
        /// target's Position, e.g. a point at (4,1.5,0) on a model at (4,0,0) whose Position is
        /// (6,0,0) yields (6,1.5,0).
        /// </summary>
        protected override IEnumerable<Vector3> GetDestinationSearchPoints(INodeBuffable target)
        {
            var points = target.Get().nodeRenderer.GetPoints("_HIT_");

            foreach (var hitPoint in points)
            {
                yield return target.Position + (hitPoint.position - target.Get().transform.position);
            }
        }

        /// <summary>
        /// Movement under cover needs both the researcher's permission and a source that can
        /// currently move.
        /// </summary>
        protected override bool AllowMovementWhenCover()
        {
            if (!base.AllowMovementWhenCover())
                return false;

            if (!SearchINodeSkillableConstraints.CanMove(Source))
                return false;

            return true;
        }

        protected override int GetFieldOfViewMinimumPoints()
        {
            return 1;
        }
    }
}

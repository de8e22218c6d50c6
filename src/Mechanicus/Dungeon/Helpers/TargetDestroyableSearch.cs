/*
 * Adapts the generic target search to destroyable nodes. The search scans every targetable
 * destroyable, or just one after SetOnlyTarget, and measures reach and sight against each target's
 * hit points. It needs as many clear sight points as the gameplay config sets. Each accepted
 * target becomes a TargetDestroyableInfo that carries the researcher, so callers can later ask it
 * for the damages to apply, the skill behind the search and that skill's equipment.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetDestroyableInfo : TargetInfo<INodeSkillable, INodeDestroyable>
    {
        private IEnumerable<IHitInfoDamage> overridedDamages;


        /// <summary>
        /// Shortcut for a target known in advance: searches from the source's own grid node with a
        /// zero relative point.
        /// </summary>
        public TargetDestroyableInfo([NotNull] INodeSkillable source, INodeDestroyable targetDestroyable)
            : base(source, source.GridNode, targetDestroyable, new List<Vector3>() {Vector3.zero})
        {
        }

        public TargetDestroyableInfo(INodeSkillable source, GridNode searchNode, INodeDestroyable targetDestroyable,
            List<Vector3> relativePoints) : base(source, searchNode, targetDestroyable, relativePoints)
        {
            // When the target has a default hit point, targetRelativePoint is overwritten with
            // that point's offset from the target's transform, e.g. a hit point at (2,1.2,3) on a
            // model at (2,0,3) gives (0,1.2,0).
            if (targetDestroyable.GetDefaultHitPoint() != null)
            {
                targetRelativePoint = targetDestroyable.GetDefaultHitPoint().transform.position -
                                      targetDestroyable.Get().transform.position;
            }
        }


        /// <summary>
        /// Damages set here take precedence over the researcher's values in GetDamages; passing
        /// null restores the researcher's values.
        /// </summary>
        public void OverrideDamages(IEnumerable<IHitInfoDamage> damage)
        {
            this.overridedDamages = damage;
        }

        public IEnumerable<IHitInfoDamage> GetDamages()
        {
            if (this.overridedDamages != null)
                return this.overridedDamages;

            // Cast is lazy, so a researcher value that is not an IHitInfoDamage throws only when
            // the sequence is enumerated.
            return targetResearcher.GetValues().Cast<IHitInfoDamage>();
        }


        /// <summary>
        /// A skill is found only when the researcher's payload is a SkillBehaviourTargetInfo; a
        /// missing or different researcher yields null, and GetEquipment then yields null too.
        /// </summary>
        public ISkill GetSkill()
        {
            if (targetResearcher == null)
                return null;

            var result = targetResearcher.Get() as Data.Skills.SkillBehaviourTargetInfo;
            if (result != null)
            {
                return result.GetSkill();
            }

            return null;
        }


        public IEquipment GetEquipment()
        {
            var skill = GetSkill();
            if (skill != null && skill.GetEquipment() != null)
            {
                return skill.GetEquipment();
            }

            return null;
        }

       
    }

    public class TargetDestroyableSearch : TargetSearch<INodeSkillable, INodeDestroyable, TargetDestroyableInfo>
    {
        [CanBeNull] private INodeDestroyable onlyTarget = null;

        public TargetDestroyableSearch([NotNull] INodeSkillable source, ITargetResearcher targetResearcher) : base(
            source, targetResearcher)
        {
        }

        public TargetDestroyableSearch SetOnlyTarget(INodeDestroyable target)
        {
            this.onlyTarget = target;
            return this;
        }


        protected override IEnumerable<INodeDestroyable> GetSearchableElements()
        {
            if (onlyTarget != null)
            {
                yield return onlyTarget;
                yield break;
            }


            foreach (var target in SearchINodeDestroyableFactory.GetAllTargetable())
            {
                yield return target;
            }
        }

        protected override TargetDestroyableInfo CreateInfo(GridNode searchNode, INodeDestroyable target,
            List<Vector3> relativePoints)
        {
            var info = new TargetDestroyableInfo(Source, searchNode, target, relativePoints);
            info.SetResearcher(targetResearcher);

            return info;
        }

        protected override IEnumerable<Vector3> GetDefaultRelativeOriginSearchPositions()
        {
            yield return Source.GetDefaultSearchPoint().position - Source.Get().transform.position;
        }


        /// <summary>
        /// Yields the default hit point's offset from the target's transform, or nothing when the
        /// target has no default hit point.
        /// </summary>
        protected override IEnumerable<Vector3> GetDefaultRelativePoint(INodeDestroyable target)
        {
            if (target.GetDefaultHitPoint() != null)
            {
                yield return target.GetDefaultHitPoint().position - target.Get().transform.position;
            }
        }

        protected override IEnumerable<Vector3> GetAllRelativeOriginSearchPositions()
        {
            foreach (var searchPoint in Source.GetSearchPoints())
            {
                yield return searchPoint.position - Source.Get().transform.position;
            }
        }

        protected override IEnumerable<Vector3> GetDestinationSearchPoints(INodeDestroyable target)
        {
            foreach (var hitPoint in target.GetHitPoints())
            {
                yield return target.Position + (hitPoint.position - target.Get().transform.position);
            }
        }

        protected override bool AllowMovementWhenCover()
        {
            if (!base.AllowMovementWhenCover())
                return false;

            if (!SearchINodeSkillableConstraints.CanMove(Source))
                return false;

            return true;
        }

        /// <summary>
        /// The number of clear sight points required comes from the gameplay config in the shared
        /// MechanicusLibrary asset.
        /// </summary>
        protected override int GetFieldOfViewMinimumPoints()
        {
            MechanicusLibrary library = ZenveVik.AssetLibrary.AssetLibrary.Get<MechanicusLibrary>();

            return library.gameplayConfig.fieldOfViewMinimumPoints;
        }
    }
}

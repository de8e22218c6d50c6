/*
 * Holds settings for target searches. TargetResearcherCircle exposes its fields through
 * ITargetResearcher: which faction relations can be targeted or have their controllables ignored,
 * the field-of-view level, movement under cover, the search-point mode, hit behaviours, the area
 * range and the values. Each subclass fills these fields in its constructor for a fixed case. The
 * cases are a hostile-only view search with an unbounded circle, a noosphere search over all
 * relations with a caller-supplied range, and a scarab-trap search over all relations within a
 * fixed radius and a narrow Y band.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public class TargetResearcherCircle : ITargetResearcher
    {
        [SerializeField] private List<TargetSearchConstraint> constraints;
        [SerializeField] protected bool canTargetOwner;
        [SerializeField] protected EngineConfig.ENVIRONMENT fovLevel;
        [SerializeField] protected bool allowMovementWhenCover;
        [SerializeField] protected bool searchOnlyOnDefaultSearchPoint;
        [SerializeField] protected List<DamageConstant.HIT_BEHAVIOURS> hitBehaviours;
        [SerializeField] protected AreaRange areaRange;
        [SerializeField] protected List<SkillBehaviourTargetInfoValue> values;
        
        [SerializeField] protected List<Faction.RELATION_TYPE> targetRelations = new List<Faction.RELATION_TYPE>();
        [SerializeField] protected List<Faction.RELATION_TYPE> ignoreNodeControllableRelations = new List<Faction.RELATION_TYPE>();

        /// <summary>
        /// Passes the range function into areaRange, so areaRange must already exist. The
        /// subclasses instead create their own range and initialize it in the constructor.
        /// </summary>
        public void Initialize(Func<ValueRangeFloat, ValueRangeFloat> getRangeFunc)
        {
            areaRange.Initialize(getRangeFunc);
        }

        object ITargetResearcher.Get()
        {
            return this;
        }

        List<Faction.RELATION_TYPE> ITargetResearcher.GetTargetRelations()
        {
            return targetRelations;
        }

        public List<TargetSearchConstraint> GetConstraints()
        {
            return constraints;
        }

        bool ITargetResearcher.CanTargetOwner()
        {
            return canTargetOwner;
        }

        List<Faction.RELATION_TYPE> ITargetResearcher.IgnoreNodeControllableRelations()
        {
            return ignoreNodeControllableRelations;
        }

        EngineConfig.ENVIRONMENT ITargetResearcher.GetFovLevel()
        {
            return fovLevel;
        }

        bool ITargetResearcher.AllowMovementWhenCover()
        {
            return allowMovementWhenCover;            
        }

        bool ITargetResearcher.SearchOnlyOnDefaultSearchPoint()
        {
            return searchOnlyOnDefaultSearchPoint;
        }

        bool ITargetResearcher.ContainsHitBehaviours(DamageConstant.HIT_BEHAVIOURS behaviour)
        {
            // A missing list counts as no behaviours rather than causing a null-reference error.
            if (hitBehaviours == null)
            {
                return false;
            }

            return hitBehaviours.Contains(behaviour);
        }

        AreaRange ITargetResearcher.GetAreaRange()
        {
            return areaRange;
        }

        public IEnumerable<SkillBehaviourTargetInfoValue> GetValues()
        {
            return values;
        }

        /// <summary>
        /// Returns NONE whatever object is passed.
        /// </summary>
        ActionErrorConfig.ERROR ITargetResearcher.CanTarget(object obj)
        {
            return ActionErrorConfig.ERROR.NONE;
        }
    }

    public class TargetResearcherFov: TargetResearcherCircle
    {
        public TargetResearcherFov()
        {
            targetRelations = new List<Faction.RELATION_TYPE>
            {
                Faction.RELATION_TYPE.HOSTILE
            };
            
            // Obstacle2 is the same view level the scarab-trap researcher uses; the noosphere one
            // uses NONE.
            fovLevel = EngineConfig.ENVIRONMENT.Obstacle2;
            ignoreNodeControllableRelations = new List<Faction.RELATION_TYPE>
            {
                Faction.RELATION_TYPE.SAME
            };
            allowMovementWhenCover = false;
			areaRange = new AreaRangeCircle();
			areaRange.Initialize(GetRange);
			values = new List<SkillBehaviourTargetInfoValue>();

        }

        /// <summary>
        /// Ignores the incoming range and returns 0 to float.MaxValue, so the circle has no
        /// practical upper bound.
        /// </summary>
        private ValueRangeFloat GetRange(ValueRangeFloat range)
        {
            ValueRangeFloat valueRange;
            valueRange = new ValueRangeFloat
            {
                Min = 0,
                Max = float.MaxValue
            };

            return valueRange;
        }
    }
    
    public class TargetResearcherNoosphere: TargetResearcherCircle
    {
        /// <summary>
        /// ignoreNodeControllableRelations keeps its empty field initializer here, unlike the Fov
        /// subclass, which ignores SAME.
        /// </summary>
        public TargetResearcherNoosphere(Func<ValueRangeFloat, ValueRangeFloat> GetRangeFunc)
        {
            targetRelations = new List<Faction.RELATION_TYPE>
            {
                Faction.RELATION_TYPE.FRIEND,
                Faction.RELATION_TYPE.HOSTILE,
                Faction.RELATION_TYPE.NEUTRAL,
                Faction.RELATION_TYPE.SAME
            };
            
            fovLevel = EngineConfig.ENVIRONMENT.NONE;
            areaRange = new AreaRangeCircle();
            // The range comes wholly from the caller's function.
            areaRange.Initialize(GetRangeFunc);
            
            values = new List<SkillBehaviourTargetInfoValue>();
        }
    }
    
    public class TargetResearcherScarabsTrap : TargetResearcherCircle
    {
        private float rangeMax;

        public TargetResearcherScarabsTrap(float rangeMax)
        {
            // Stored before areaRange.Initialize, so GetRange already reads the right radius if
            // Initialize calls it straight away.
            this.rangeMax = rangeMax;
            
            targetRelations = new List<Faction.RELATION_TYPE>
            {
                Faction.RELATION_TYPE.FRIEND,
                Faction.RELATION_TYPE.HOSTILE,
                Faction.RELATION_TYPE.NEUTRAL,
                Faction.RELATION_TYPE.SAME
            };
            fovLevel = EngineConfig.ENVIRONMENT.Obstacle2;
            areaRange = new AreaRangeCircle();
            areaRange.Initialize(GetRange);
            // Limits Y to between -0.5 and 0.5 in addition to the circular range.
            areaRange.SetYConstraint(new ValueRangeFloat() {Min = -0.5f, Max = 0.5f});
            values = new List<SkillBehaviourTargetInfoValue>();
        }
        
        /// <summary>
        /// For example, a rangeMax of 6 gives Min 0 and Max 6, whatever range is passed in.
        /// </summary>
        private ValueRangeFloat GetRange(ValueRangeFloat range)
        {
            ValueRangeFloat valueRange;
            valueRange = new ValueRangeFloat
            {
                Min = 0,
                Max = rangeMax
            };

            return valueRange;
        }
    }
}

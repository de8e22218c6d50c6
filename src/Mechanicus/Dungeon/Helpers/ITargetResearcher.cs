using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    public interface ITargetResearcher
    {
        // =============== METHODS ================

        object Get();

        List<Faction.RELATION_TYPE> GetTargetRelations();

        List<TargetSearchConstraint> GetConstraints();

        bool CanTargetOwner();

        List<Faction.RELATION_TYPE> IgnoreNodeControllableRelations();

        EngineConfig.ENVIRONMENT GetFovLevel();

        bool AllowMovementWhenCover();

        /// <summary>
        /// Specify if target can be chosen on defaultSearchPoint only. If "false", the skill checks if target is visible from transform position (not defaultSearchPoint position).
        /// </summary>
        bool SearchOnlyOnDefaultSearchPoint();

        bool ContainsHitBehaviours(DamageConstant.HIT_BEHAVIOURS behaviour);

        /// <summary>
        ///  If the skill has an areaRange (ex: Interior Detonation), it shouldn't be used for searching target.
        /// However, it should be triggered after having found target using another skill in the list (ex: "Psy Bomb Rifle")
        /// For now, a skill can't have an area range + searchable targets (because an areaRange skill doesn't use targeting grid).
        /// </summary>
        AreaRange GetAreaRange();

        IEnumerable<SkillBehaviourTargetInfoValue> GetValues();

        /// <summary>
        /// Returns an ActionErrorConfig.ERROR rather than a bool, so the reason a target is refused
        /// can be reported to the caller.
        /// </summary>
        ActionErrorConfig.ERROR CanTarget(object obj);
    }
}

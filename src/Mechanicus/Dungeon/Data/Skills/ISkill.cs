/*
 * A skill contract over a reference Skill. The skill is loaded and initialized with an optional
 * equipment and a required skillable, and either can be updated later. It then exposes its
 * behaviours, constraints, tag, type, task, info, data and owner, along with per-turn use counts
 * and a cooldown.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Skills
{
    public interface ISkill : IAttributable
    {
        Skill GetRefSkill();

        /// <summary>
        /// The equipment argument is marked CanBeNull, while the skillable is NotNull; GetEquipment
        /// is likewise marked CanBeNull.
        /// </summary>
        void Load([CanBeNull] IEquipment equipment, [NotNull] ISkillable skillable);

        /// <summary>
        /// A separate hook that can be called after Load, matching DidLoad on ISkillBehaviour.
        /// </summary>
        void DidLoad();

        void Initialize([CanBeNull] IEquipment equipment, [NotNull] ISkillable skillable);

        void UpdateSkillable([NotNull] ISkillable skillable);

        void UpdateSkill(Skill skill);

        SkillBehaviourContainer GetBehaviours();

        List<IAttributeConstraint> GetConstraints();

        T Get<T>() where T : class, ISkillBehaviour;

        [NotNull]
        SkillBehaviourTag GetBehaviourTag();

        [NotNull]
        SkillBehaviourType GetBehaviourType();

        [NotNull]
        SkillBehaviourTask GetBehaviourTask();

        [CanBeNull]
        IEquipment GetEquipment();

        ISkillInfo GetInfo();

        SkillData GetData();

        ISkillable GetSkillable();

        INodeSkillable GetNodeSkillable();

        int GetRemainingUseInTurn();

        int GetLimitUseInTurn();

        int GetCooldown();
    }
}

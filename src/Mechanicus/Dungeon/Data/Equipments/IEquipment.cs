/*
 * An equipment contract that wraps a reference Equipment and binds to a skillable owner through
 * Load and Initialize. It then exposes its behaviours, tag, info, default data and additional
 * skills, along with per-turn use counts. Behaviours and behaviour data are looked up by type
 * through Get and GetData, and either can be removed by type.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public interface IEquipment : IAttributable
    {
        Equipment GetRefEquipment();

        /// <summary>
        /// Load and Initialize are both marked NotNull for the skillable, so passing null breaks
        /// that contract.
        /// </summary>
        void Load([NotNull] ISkillable skillable);

        void Initialize([NotNull] ISkillable skillable);

        ISkillable GetSkillable();

        INodeSkillable GetNodeSkillable();

        int GetRemainingUseInTurn();

        int GetLimitUseInTurn();

        T Get<T>() where T : class, IEquipmentBehaviour;

        [NotNull]
        EquipmentBehaviourContainer GetBehaviours();

        [NotNull]
        EquipmentBehaviourTag GetBehaviourTag();

        [NotNull]
        IEquipmentInfo GetInfo();

        [NotNull]
        EquipmentData GetDefaultData();

        T GetData<T>() where T : EquipmentBehaviourData;

        IEnumerable<ISkill> GetAdditionalSkills();

        void RemoveBehaviour<T>() where T : IEquipmentBehaviour;

        void RemoveBehaviourData<T>() where T : EquipmentBehaviourData;
    }
}

using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public interface IEquipmentBehaviour
    {
        /// <summary>
        /// Initialize and Load both take the equipment that owns this behaviour.
        /// </summary>
        void Initialize(IEquipment equipment);

        void Load(IEquipment equipment);

        IEnumerable<ISkill> GetAdditionalSkills();

        /// <summary>
        /// The data type that this behaviour reads its settings from.
        /// </summary>
        Type GetDataType();
    }
}

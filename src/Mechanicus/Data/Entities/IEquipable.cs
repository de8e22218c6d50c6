/*
 * Read-only views of what is equipped: the equipment and the skills, each returned as an
 * enumerable sequence.
 */
using Mechanicus.Dungeon.Data.Equipments;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Data.Entities
{
    public interface IEquipable
    {
        IEnumerable<IEquipment> GetEquipedEquipments();

        IEnumerable<ISkill> GetEquipedSkills();
    }
}

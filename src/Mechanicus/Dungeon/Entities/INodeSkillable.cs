/*
 * An attribute-bearing, skill-using node exposes its equipment and its target search points, a
 * default one plus the full set. It also reports whether it may act or use a tactical point.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeSkillable : INodeAttributable, ISkillable
    {
        // =============== METHODS ================

        EquipmentContainer GetEquipments();

        Transform GetDefaultSearchPoint();

        IEnumerable<Transform> GetSearchPoints();

        bool CanDoAction();

        bool CanUseTacticalPoint();
    }
}

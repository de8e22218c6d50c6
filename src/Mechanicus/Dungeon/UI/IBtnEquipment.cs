/*
 * Equipment button contract. It is initialized with an optional equipment and a required skill, as
 * the annotations mark. It can be emptied, enabled or disabled, focused or blurred, triggered and
 * refreshed.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public interface IBtnEquipment
    {
        // =============== METHODS ================

        GameObject GetGameObject();

        void Initialize([CanBeNullAttribute] IEquipment equipment, [NotNullAttribute] ISkill skill);

        void Empty();

        ISkill GetSkill();

        void Enable();

        void Disable();

        void Focus();

        void Blur();

        void Trigger();

        void Refresh();
    }
}

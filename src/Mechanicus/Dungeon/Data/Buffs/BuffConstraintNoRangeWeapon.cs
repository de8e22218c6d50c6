/*
 * Buff constraint that accepts a techpriest only if none of its equipped items has a
 * customize-techpriest behaviour reporting a range weapon. Non-controllable targets and heads that
 * are not techpriests are rejected.
 */
using System;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Check if the head is a techpriest without a range weapon equipped.
    /// </summary>
    [Serializable]
    public class BuffConstraintNoRangeWeapon : IBuffConstraint
    {
        object ICloneable.Clone() => this;

        bool IBuffConstraint.CanTarget(INodeBuffable nodeBuffable)
        {
            if (!(nodeBuffable is INodeControllable head)) return false;
            if (!(head is NodeTechpriest node) || node == null) return false;
            
            var d = ((IEquipable) node).GetEquipedEquipments();

            foreach (var equipment in d)
            {
                // Equipment without this behaviour is skipped and never blocks the buff.
                var weaponBehaviour = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if (weaponBehaviour == null) continue;

                if (weaponBehaviour.IsRangeWeapon())
                {
                    return false;
                }
            }

            return true;
        }
    }
}

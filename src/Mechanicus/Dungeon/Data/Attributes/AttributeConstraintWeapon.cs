/*
 * Attribute constraint, implemented explicitly, whose allowed-type set holds the melee and range
 * weapon constraints but not this class itself.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeConstraintWeapon : IAttributeConstraint
    {
        private static HashSet<Type> availableTypes = new HashSet<Type> {
            typeof(AttributeConstraintWeaponMelee),
            typeof(AttributeConstraintWeaponRange)
        };

        HashSet<Type> IAttributeConstraint.GetAvailableTypes()
        {
            // Hands out the shared static set itself, so changing it affects every instance.
            return availableTypes;
        }
    }
}

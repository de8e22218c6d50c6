/*
 * Constraint whose only available type is itself. A modifier carrying it applies only when the
 * caller passes an instance of this same constraint.
 */
using System;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeConstraintWeaponRange : IAttributeConstraint
    {
        private static readonly HashSet<Type> availableTypes = new HashSet<Type>() { typeof(AttributeConstraintWeaponRange) };
        HashSet<Type> IAttributeConstraint.GetAvailableTypes() => availableTypes;
    }
}

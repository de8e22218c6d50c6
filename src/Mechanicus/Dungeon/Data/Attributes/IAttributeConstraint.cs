/*
 * A constraint that returns a HashSet of available types.
 */
using System;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Attributes
{
    public interface IAttributeConstraint
    {
        HashSet<Type> GetAvailableTypes();
    }
}

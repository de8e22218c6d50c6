/*
 * A cloneable constraint that checks whether a buffable node can be targeted.
 */
using Mechanicus.Dungeon.Entities;
using System;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffConstraint : ICloneable
    {
        bool CanTarget(INodeBuffable nodeBuffable);
    }
}

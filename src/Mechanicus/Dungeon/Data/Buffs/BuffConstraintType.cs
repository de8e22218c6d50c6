/*
 * Buff constraints that accept a target by its node type. The generic base accepts any instance of
 * T, including subclasses, and the small subclasses fix T to one node class. The techpriest check
 * also requires a controllable head.
 */
using System;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Check if the head is of a certain archetype.
    /// </summary>
    [Serializable]
    public abstract class BuffConstraintType<T> : IBuffConstraint where T : class, INodeBuffable
    {
        protected BuffConstraintType()
        {
        }

        object ICloneable.Clone() => this;

        /// <summary>
        /// A null target is not T, so it is rejected.
        /// </summary>
        bool IBuffConstraint.CanTarget(INodeBuffable nodeBuffable) => nodeBuffable is T;
    }

    [Serializable]
    public class BuffConstraintFlayedOne : BuffConstraintType<NodeNecronFlayedOne>
    {}
    
    [Serializable]
    public class BuffConstraintServitor : BuffConstraintType<NodeServitor>
    {}

    [Serializable]
    public class BuffConstraintTechpriest : IBuffConstraint
    {
        object ICloneable.Clone() => this;

        bool IBuffConstraint.CanTarget(INodeBuffable nodeBuffable)
        {
            // A head that is not controllable is rejected before the type test.
            if(!(nodeBuffable is INodeControllable head)) return false;
            return head is NodeTechpriest;
        }
    }
}
